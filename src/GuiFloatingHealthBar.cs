/*
 * Draws a black-backed red health bar floating above this object, only while the gameplay menu
 * state is active, with its fill width scaled by Hp over HpMax.
 */
using UnityEngine;

public class GuiFloatingHealthBar : MonoBehaviour {
	public float Hp;
	public float HpMax;
	protected Texture2D BarBack;
	protected Texture2D BarFill;

	void Start() {
		BarBack = CreateTexture(Color.black);
		BarFill = CreateTexture(Color.red);
	}

	void OnGUI() {
		if(GuiManager.Instance.iMenuState != GuiManager.MENU_GAMEPLAY) {
			return;
		}
		float barSizeDimensions = 0.08f;

		Rect backRect, hpRect;
		Vector3 offset = new Vector3(0, 1.2f, 0);
		Vector3 pos = Camera.main.WorldToScreenPoint(transform.position + offset);
		// Screen points count y from the bottom, GUI rects from the top, so y is flipped.
		pos.y = (Screen.height - pos.y);
		// On a 1000x500 screen this makes an 80x4 bar centred on the projected point.
		backRect = new Rect(pos.x - Screen.width*barSizeDimensions/2, pos.y - Screen.height*barSizeDimensions*0.1f/2, Screen.width*barSizeDimensions, Screen.height*barSizeDimensions*0.1f);
		hpRect = backRect;
		// With Hp 25 and HpMax 100, the fill is a quarter of the bar, 20 of 80 pixels.
		hpRect.width = backRect.width*(Hp/HpMax);
		
		GUI.DrawTexture(backRect, BarBack);
		GUI.DrawTexture(hpRect, BarFill);
	}
	
	//Creates a block texture given some color
	public static Texture2D CreateTexture(Color myColor) {
		Texture2D texture = new Texture2D(1, 1, TextureFormat.ARGB32, false); 
		texture.wrapMode = TextureWrapMode.Repeat;
		texture.SetPixel(0, 0, myColor);
		texture.Apply();
		return texture;
	}
}

using UnityEngine;

//Overarching controller to when the end zone in level two is hit and niche things also.
public class EndGame : MonoBehaviour {


    public bool GameComplete;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    private void OnTriggerEnter(Collider target)
    {
        // Only the first trigger entry switches to the end menu; any collider entering counts.
        if(GameComplete == false)
        {
            GuiManager.Instance.MusicPlay = false;
            GuiManager.Instance.iMenuState = GuiManager.MENU_ENDGAME_A;

            GameComplete = true;
        }
    }
}

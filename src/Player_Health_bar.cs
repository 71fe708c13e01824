/*
 * Draws health and charge as two stacked boxes whose widths scale with the current values, up to
 * half the screen width. Update adjusts both by zero each frame, so values set directly are
 * clamped and the bar widths recalculated.
 */
using UnityEngine;

public class Player_Health_bar : MonoBehaviour 
{
	public float HealthBarLength;
	public float ChargeBarLength;
	
	public int MaxHealth = 100;
	public int CurrentHealth = 100;
	public int FullCharge = 100;
	public int CurrentCharge = 100;

	
	// Use this for initialization
	void Start () 
	{
		HealthBarLength = Screen.width / 2;
		ChargeBarLength = Screen.width / 2;
	}
	
	// Update is called once per frame
	void Update () 
	{
		AdjustCurrentHealth(0);
		AdjustCurrentCharge(0);
	}
	
	void OnGUI()
	{
		GUI.Box(new Rect(0,100,HealthBarLength,20), CurrentHealth + "/" + MaxHealth);
		GUI.Box(new Rect(0,120,ChargeBarLength,20), CurrentCharge + "/" + FullCharge);
	}
	
	public void AdjustCurrentHealth (int adj)
	{
		CurrentHealth += adj;
		
		if (CurrentHealth < 0)
		{
			CurrentHealth = 0;
		}
		
		if(CurrentHealth > MaxHealth)
		{
			CurrentHealth = MaxHealth;
		}
		
		// The float cast avoids integer division; 25 of 100 health on an 800-wide screen gives 400
		// * 0.25 = 100 pixels.
		HealthBarLength = (Screen.width / 2) * (CurrentHealth / (float)MaxHealth);
	}
	
	public void AdjustCurrentCharge (int adj)
	{
		CurrentCharge += adj;
		
		if (CurrentCharge < 0)
		{
			CurrentCharge = 0;
		}
		
		if(CurrentCharge > FullCharge)
		{
			CurrentCharge = FullCharge;
		}
		
		ChargeBarLength = (Screen.width / 2) * (CurrentCharge / (float)FullCharge);
	}
	
}

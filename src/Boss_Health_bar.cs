using UnityEngine;

//same function sas all other health bars/////

public class Boss_Health_bar : MonoBehaviour {

    public float HealthBarLength;
    public int MaxHealth = 250;
    public int CurrentHealth = 250;
	// Use this for initialization
	void Start () {
        // The bar starts at half the screen width, which is full health.
        HealthBarLength = Screen.width / 2;
	}
	
	// Update is called once per frame
	void Update () {
        // Adjusting by zero each frame reclamps the value and resizes the bar after takedamage,
        // which does no clamping itself.
        AdjustCurrentHealth(0);
	}

    void OnGUI()
    {
        GUI.Box(new Rect(600, 100, HealthBarLength, 20), CurrentHealth + "/" + MaxHealth);
    }

    public void AdjustCurrentHealth( int adj)
    {
        CurrentHealth += adj;
        if(CurrentHealth < 0)
        {
            CurrentHealth = 0;
        }

        if(CurrentHealth > MaxHealth)
        {
            CurrentHealth = MaxHealth;
        }

        // The float cast keeps the ratio from integer division; 125 of 250 on a 1000-wide screen
        // gives 250 pixels.
        HealthBarLength = (Screen.width / 2) * ((float)CurrentHealth / MaxHealth);
    }

    public void takedamage(int damage)
    {
        CurrentHealth -= damage;
    }
}

using UnityEngine;

public class Weapon_Damage : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col)
	{
		print ("collision");
		// Destroys this weapon object on first contact with an Enemy-tagged object. No damage is
		// applied here.
		if(col.gameObject.tag.Equals("Enemy"))
		{
			Destroy(gameObject);
		}
	}
}

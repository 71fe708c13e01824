/*
 * Shows the sword's renderer and its child TrailRenderer when Z or Space is pressed, then hides
 * both once the 0.7-second LifeTime countdown reaches zero.
 */
using UnityEngine;

public class SwordHideShow : MonoBehaviour
{
	public float LifeTime;
	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (Input.GetKeyDown(KeyCode.Z)||Input.GetKeyDown(KeyCode.Space))
			{
				renderer.enabled=true;
				GetComponentInChildren<TrailRenderer>().enabled=true;
				LifeTime = .7f;
				
			}
		
		LifeTime -= Time.deltaTime;
		if (LifeTime <= 0 )
		{
			renderer.enabled =false;
			GetComponentInChildren<TrailRenderer>().enabled=false;
			
		}	
	
		
		
		
	}
}

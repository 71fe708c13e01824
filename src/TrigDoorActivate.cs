/*
 * Opens FrontGate by disabling its collider and renderer the first time an object named Edward
 * enters this trigger. Phase1Complete prevents repeats.
 */
using UnityEngine;

public class TrigDoorActivate : MonoBehaviour {
	
	public GameObject FrontGate;
	
	public bool Phase1Complete;
	
	// Use this for initialization
	void Start () {
		
		FrontGate = GameObject.Find("FrontGate");
		
		
	}

	void OnTriggerEnter(Collider target){
		if(!target.gameObject.name.Equals("Edward"))
			return;
		
		
		if(Phase1Complete == false){
			
			
			
			FrontGate.GetComponent<BoxCollider>().enabled = false;
			FrontGate.GetComponent<MeshRenderer>().enabled = false;
			
			Phase1Complete = true;
		}
		
		
	}
	
}

using UnityEngine;

//destroys the objects component in question that is added in unity adjustable in real time
public class DestroyAfterTime : MonoBehaviour {

    public float DestroyCountdown = 2;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        // Counts down from the inspector value; the object is removed once it reaches zero.
        DestroyCountdown -= Time.deltaTime;

        if(DestroyCountdown <= 0)
        {
            Destroy(gameObject);
        }
	}
}

using UnityEngine;

//overarching controller for the camera to follow the user around, the camera script is attached to said camera.

public class Camera_TopDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 target = GameObject.Find("Edward").GetComponent<Transform>().position;

        // Holds the camera 40 units above and 20 units behind the hero each frame.
        target.y = target.y + 40;
        target.z = target.z - 20;
        transform.position = target;

	}
}

using UnityEngine;
//script holder for the acorn controller to spawn acorns at a random location.


public class AcornScript : MonoBehaviour {

    public bool Active;

    public int CoordinatesHorizontal;

    public int CoordinatesVertical;

    public bool SpawnLocationChoice;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    if(Active == true)
        {
            if(SpawnLocationChoice == false)
            {
                // Random.Range for ints with min above max still returns a value between the two,
                // so each coordinate lands between -175 and -100.
                CoordinatesHorizontal = Random.Range(-100, -175);
                CoordinatesVertical = Random.Range(-100, -175);
                SpawnLocationChoice = true;
            }

            // Checked right after the pick above, so the pick and the spawn both happen in the
            // same frame.
            if(SpawnLocationChoice == true)
            {
                transform.position = new Vector3(CoordinatesHorizontal, 0, CoordinatesVertical);
                GameObject myPrefab = Resources.Load("Acorn") as GameObject;
                Instantiate(myPrefab, transform.position, transform.rotation);

                // Clearing both flags makes one spawn per activation; setting Active again picks a
                // fresh spot.
                Active = false;
                SpawnLocationChoice = false;
            }
        }
	}
}

/*
 * Runs a one-way, trigger-driven aphid encounter. When the object named "Edward" enters the
 * trigger, it shows and enables the front gate and spawns four Aphid prefabs at the FlyTrapSpawn
 * points. Once AphidKills reaches 4 while any collider stays inside, it spawns eight more at the
 * FlyTrapSpawn and AphidSpawn points. At 12 kills, Update hides the vine wall and destroys this
 * object. Nothing here raises AphidKills, so progress depends on outside code setting it through
 * Instance.
 */
using UnityEngine;

public class FourPillarsEvent : MonoBehaviour {
	public int AphidKills = 0;
	public int FlyTrapKills = 0;
	public bool Phase1Complete = false;
	public bool Phase2Complete = false;
	public AudioClip SpawnSound;
	
	GameObject VineWallOne;
	GameObject FrontGate;
	
	/// <summary>
	/// Holds whichever component ran Awake last, so with several in a scene only one is reachable.
	/// </summary>
	static FourPillarsEvent instance;
	
	void Awake () {
		instance = this;
	}
	
	public static FourPillarsEvent Instance {
		get {
			return instance;
		}
	}
	
	void OnTriggerEnter (Collider target) {
		if(target.gameObject.name.Equals("Edward") && !Phase1Complete) {
			audio.Play();
			audio.volume = GuiManager.Instance.SoundVolume;
			// FrontGate is looked up in Start, so this relies on Start having run before the first
			// trigger entry.
			FrontGate.GetComponent<BoxCollider>().enabled = true;
			FrontGate.GetComponent<MeshRenderer>().enabled = true;
			
			GameObject ft1Spawn = GameObject.Find("FlyTrapSpawn1");
			GameObject ft2Spawn = GameObject.Find("FlyTrapSpawn2");
			GameObject ft3Spawn = GameObject.Find("FlyTrapSpawn3");
			GameObject ft4Spawn = GameObject.Find("FlyTrapSpawn4");
			GameObject aphid = Resources.Load("Aphid") as GameObject;
			
			Instantiate(aphid, ft1Spawn.transform.position, ft1Spawn.transform.rotation);
			Instantiate(aphid, ft2Spawn.transform.position, ft2Spawn.transform.rotation);
			Instantiate(aphid, ft3Spawn.transform.position, ft3Spawn.transform.rotation);
			Instantiate(aphid, ft4Spawn.transform.position, ft4Spawn.transform.rotation);
			
			// Setting the flag keeps a later re-entry by Edward from spawning another wave.
			Phase1Complete	= true;
		}
	}
	
	void OnTriggerStay (Collider target) {
		// Checks on every physics step while any collider overlaps, not only Edward, so the wave
		// starts once the count passes 4 with someone inside.
		if(AphidKills >= 4 && !Phase2Complete) {
			audio.Play();
			audio.volume = GuiManager.Instance.SoundVolume;
			
			GameObject ft1Spawn = GameObject.Find("FlyTrapSpawn1");
			GameObject ft2Spawn = GameObject.Find("FlyTrapSpawn2");
			GameObject ft3Spawn = GameObject.Find("FlyTrapSpawn3");
			GameObject ft4Spawn = GameObject.Find("FlyTrapSpawn4");
			
			GameObject a1Spawn = GameObject.Find("AphidSpawn1");
			GameObject a2Spawn = GameObject.Find("AphidSpawn2");
			GameObject a3Spawn = GameObject.Find("AphidSpawn3");
			GameObject a4Spawn = GameObject.Find("AphidSpawn4");
			
			GameObject aphid = Resources.Load("Aphid") as GameObject;
			
			Instantiate(aphid, ft1Spawn.transform.position, ft1Spawn.transform.rotation);
			Instantiate(aphid, ft2Spawn.transform.position, ft2Spawn.transform.rotation);
			Instantiate(aphid, ft3Spawn.transform.position, ft3Spawn.transform.rotation);
			Instantiate(aphid, ft4Spawn.transform.position, ft4Spawn.transform.rotation);
			
			Instantiate(aphid, a1Spawn.transform.position, a1Spawn.transform.rotation);
			Instantiate(aphid, a2Spawn.transform.position, a2Spawn.transform.rotation);
			Instantiate(aphid, a3Spawn.transform.position, a3Spawn.transform.rotation);
			Instantiate(aphid, a4Spawn.transform.position, a4Spawn.transform.rotation);
			
			Phase2Complete	= true;
		}
	}
	
	// Use this for initialization
	void Start () {
		VineWallOne = GameObject.Find("VineWall");
		FrontGate = GameObject.Find("FrontGate");
	}
	
	// Update is called once per frame
	void Update () {
		// The 12 matches the total spawned, 4 in the first wave plus 8 in the second.
		if(AphidKills >= 12) {
			VineWallOne.GetComponent<BoxCollider>().enabled = false;
			VineWallOne.GetComponent<MeshRenderer>().enabled = false;
			Destroy(gameObject);
		}
	}
}

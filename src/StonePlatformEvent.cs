/*
 * Runs a staged arena encounter from a trigger and from public kill counters. When an object named
 * Edward enters the trigger, it plays this object's audio, spawns an Aphid at each of eight
 * StoneSpawn points and raises VineWall by enabling its collider and renderer. Update then polls
 * the counters. At 20 aphid kills it spawns four Bulbs. At 4 bulb kills it spawns the Treant and
 * drops VineWallB. When Treant.Death sets Bosskilled through Instance, it drops VineWallC. The
 * phase flags let each spawn happen once.
 */
using UnityEngine;

public class StonePlatformEvent : MonoBehaviour {
	
	public bool Phase1Complete;
	public bool Phase2Complete;
	public bool Phase3Complete;
	public bool Bosskilled;
	public int AphidKills;
	public int BulbKills;
	public bool Cutscene;
	
	GameObject VineWallOne;
	GameObject VineWallTwo;
	GameObject VineWallThree;
	
	/// <summary>
	/// Awake sets this to the StonePlatformEvent that woke last. Treant.Death writes through it, so
	/// one must exist before the boss dies.
	/// </summary>
	static StonePlatformEvent instance;
	
	public static StonePlatformEvent Instance
	{
		get{
			
			return instance;	
			
		}	
		
	}
	
	void Awake(){
		
		instance = this;
		
	}
	
	void OnTriggerEnter(Collider target){
		
		// Only an object named exactly Edward starts phase one. Phase1Complete stops later entries
		// from spawning another wave.
		if(target.gameObject.name.Equals("Edward") && Phase1Complete == false){
			audio.Play();
			audio.volume = GuiManager.Instance.SoundVolume;
			
			// Every spawn point must exist in the scene, because GameObject.Find returns null for
			// a missing name and reading its transform below would throw.
			GameObject aphidspawn1 = GameObject.Find("StoneSpawn1");
			GameObject aphidspawn2 = GameObject.Find("StoneSpawn2");
			GameObject aphidspawn3 = GameObject.Find("StoneSpawn3");
			GameObject aphidspawn4 = GameObject.Find("StoneSpawn4");
			GameObject aphidspawn5 = GameObject.Find("StoneSpawn5");
			GameObject aphidspawn6 = GameObject.Find("StoneSpawn6");
			GameObject aphidspawn7 = GameObject.Find("StoneSpawn7");
			GameObject aphidspawn8 = GameObject.Find("StoneSpawn8");
			
			GameObject aphid = Resources.Load("Aphid") as GameObject;
			
			

			Instantiate(aphid, aphidspawn1.transform.position, aphidspawn1.transform.rotation);
			Instantiate(aphid, aphidspawn2.transform.position, aphidspawn2.transform.rotation);
			Instantiate(aphid, aphidspawn3.transform.position, aphidspawn3.transform.rotation);
			Instantiate(aphid, aphidspawn4.transform.position, aphidspawn4.transform.rotation);
			Instantiate(aphid, aphidspawn5.transform.position, aphidspawn5.transform.rotation);
			Instantiate(aphid, aphidspawn6.transform.position, aphidspawn6.transform.rotation);
			Instantiate(aphid, aphidspawn7.transform.position, aphidspawn7.transform.rotation);
			Instantiate(aphid, aphidspawn8.transform.position, aphidspawn8.transform.rotation);
			
			Phase1Complete = true;
			
			
			VineWallOne.GetComponent<BoxCollider>().enabled = true;
			VineWallOne.GetComponent<MeshRenderer>().enabled = true;
						
			
		}
		
	}
	// Use this for initialization
	void Start () {
		
		VineWallOne = GameObject.Find("VineWall");
		VineWallTwo = GameObject.Find("VineWallB");
		VineWallThree = GameObject.Find("VineWallC");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The counters are public and are only read here, so whatever raises them decides when
		// phases two and three begin.
		if(AphidKills >= 20 && Phase2Complete == false){
			GameObject bulbspawn1 = GameObject.Find("BulbSpawn1");
			GameObject bulbspawn2 = GameObject.Find("BulbSpawn2");
			GameObject bulbspawn3 = GameObject.Find("BulbSpawn3");
			GameObject bulbspawn4 = GameObject.Find("BulbSpawn4");
			
			GameObject BulbEnemy = Resources.Load("Bulb") as GameObject;
			
			Instantiate(BulbEnemy, bulbspawn1.transform.position, bulbspawn1.transform.rotation);
			Instantiate(BulbEnemy, bulbspawn2.transform.position, bulbspawn2.transform.rotation);
			Instantiate(BulbEnemy, bulbspawn3.transform.position, bulbspawn3.transform.rotation);
			Instantiate(BulbEnemy, bulbspawn4.transform.position, bulbspawn4.transform.rotation);
			
			Phase2Complete = true;
			
		}
		
		if(BulbKills >= 4 && Phase3Complete == false){
			Phase3Complete = true;
			print("treant should spawn");
			GameObject treantspawn1 = GameObject.Find("TreantSpawn");
			GameObject TreantEnemy = Resources.Load("Treant") as GameObject;
			Instantiate(TreantEnemy, treantspawn1.transform.position, treantspawn1.transform.rotation);
			
			VineWallTwo.GetComponent<BoxCollider>().enabled = false;
			VineWallTwo.GetComponent<MeshRenderer>().enabled = false;
			
		}
		
		// No flag guards this block, so once Bosskilled is true the collider and renderer are
		// disabled again on every frame.
		if(Bosskilled == true){
			VineWallThree.GetComponent<BoxCollider>().enabled = false;
			VineWallThree.GetComponent<MeshRenderer>().enabled = false;
		}
		
	}
}

/*
 * Runs the boss enemy, which walks to TreantRally, winds up, and fires one of two randomly chosen
 * projectile attacks. movetohero sets onRally once the boss is within StopDistance. RunUpdate then
 * calls AttackHero, which counts Windup up to WindupThreshold and sets attacking. While attacking,
 * AttackShuffle picks LeafStorm or AcornStorm once and runs it every frame until it clears
 * attacking, AttackChoice and onRally. ProjectileCalm and ProjectileCount are shared between the
 * attacks.
 */
using UnityEngine;

public class Treant : Enemy {
	
	protected GameObject Rally;
	
	
	public bool AcornActive;
	public bool AttackChoice;
	public int AttackShuffleAssign;
	public GameObject BranchLauncher;
	public float HealthBarLength;
	public float HealthBarLength2;
	public GUISkin myGuiSkin;
	public bool onRally;
	
	public float ProjectileCalm;
	public int ProjectileCount;
	public GameObject TLS;
	public AudioClip TreantBranch;
	public float Windup;
	
	public GameObject AcornSpawn1;
	public GameObject AcornSpawn2;
	public GameObject AcornSpawn3;
	
	public int AcornCalmTime = 2;
	public float BranchCalmTime = 2f;
	public int BranchCountMax = 3;
	public float LeafCalmTime = 1f;
	protected Texture2D BarBack;
	protected Texture2D BarFill;
	/// <summary>
	/// Field initializers run when the component is constructed, before Start, so
	/// GuiManager.Instance must already exist. A spawned copy keeps the prefab's value, so Start reads
	/// the difficulty's count again.
	/// </summary>
	public int LeafCountMax = GuiManager.Instance.LeafCountMaxAlter;
	public int MaxHealth = 250;
	public float WindupThreshold = 3f;
	
	
	private void AcornStorm()
	{
		attacking = true;
		ProjectileCalm += Time.deltaTime;
		AcornSpawn1 = GameObject.Find("AcornSpawn1");
		AcornSpawn2 = GameObject.Find("AcornSpawn2");
		AcornSpawn3 = GameObject.Find("AcornSpawn3");
		
		// AcornActive makes the three AcornScript components switch on once per storm instead of
		// every frame. The spawn points are still looked up with Find on every call.
		if(!AcornActive)
		{
			
			AcornSpawn1.GetComponent<AcornScript>().Active = true;
			AcornSpawn2.GetComponent<AcornScript>().Active = true;
			AcornSpawn3.GetComponent<AcornScript>().Active = true;
			AcornActive = true;
		}
		
		// The acorn storm ends on elapsed time rather than on a count. With AcornCalmTime 2 it
		// ends after about two seconds.
		if (ProjectileCalm >= AcornCalmTime)
		{
			attacking = false;
			ProjectileCount = 0;
			ProjectileCalm = 0f;
			AcornActive = false;
			AttackChoice =false;
			onRally = false;
		}
	}
	
	public void AdjustCurrentHealth( int adj)
	{
		Health += adj;
		
		if (Health < 0)
			Health =0;
		
		if (Health >  MaxHealth)
			Health = MaxHealth;
	}
	
	protected override void AttackHero()
	{
		
		base.AttackHero();
		if (!attacking) Windup += Time.deltaTime; //moving this here doesn't effect the timing between attacks. Otherwise
		//The cooldown would start while the move hed hadn't finished.
		if(Windup >= WindupThreshold)
		{
			Windup = 0f;
			attacking = true;
		}
		
	}//END ATTACKHERO
	
	private void AttackShuffle()
	{
		if(!AttackChoice)
		{
			// Random.Range with ints excludes the upper bound, so this yields 1 to 9. Values 6 to
			// 9 (four values) pick LeafStorm and 1 to 5 (five values) pick AcornStorm.
			// AttackChoice holds the pick until the attack resets it.
			AttackShuffleAssign = Random.Range (1,10);
			AttackChoice = true;
		}
		if (AttackShuffleAssign >= 6)
		{LeafStorm();}
		if (AttackShuffleAssign <=5)
		{AcornStorm();}
		
	}
	
	
	private void BranchThrow()
	{
		attacking =true;
		ProjectileCalm += Time.deltaTime;
		if (ProjectileCalm <= BranchCalmTime)
		{
			transform.LookAt(Target.transform);
		}
		
		if (ProjectileCalm >= BranchCalmTime)
		{
			ProjectileCount ++;
			GameObject BranchAttack = Resources.Load("Branch") as GameObject;
			Instantiate(BranchAttack, BranchLauncher.transform.position, transform.rotation); 
			ProjectileCalm = 0f;
			audio.clip = TreantBranch; 
			audio.loop = false;
			audio.Play();
			audio.volume = GuiManager.Instance.SoundVolume;
		}
		if (ProjectileCount >= BranchCountMax)
		{
			attacking =false;
			ProjectileCount =0;
			AttackChoice = false;
			onRally = false;
		}
		
	}
	//makes a single pixle into a whole Color!
	public static Texture2D CreateTexture(Color myColor)
	{
		Texture2D myTexture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		myTexture.wrapMode = TextureWrapMode.Repeat;
		myTexture.SetPixel(0, 0, myColor);
		myTexture.Apply();
		return myTexture;
	}//end createtexture
	
	
	public override void Death()
	{
		base.Death();
		StonePlatformEvent.Instance.Bosskilled = true;
		Object.Instantiate(Resources.Load("BossDeath"), transform.position, transform.rotation);
	}
	
	private void LeafStorm()
	{
		attacking =true;
		ProjectileCalm += Time.deltaTime;
		// Fires one Leaf from TLS every LeafCalmTime seconds. With LeafCalmTime 1 and LeafCountMax
		// 5 the storm lasts about five seconds. The sound uses the TreantBranch clip.
		if (ProjectileCalm >= LeafCalmTime)
		{
			ProjectileCount ++;
			GameObject LeafAttack = Resources.Load("Leaf") as GameObject;
			Instantiate(LeafAttack, TLS.transform.position, TLS.transform.rotation); 
			ProjectileCalm = 0f;
			audio.clip = TreantBranch; 
			audio.loop = false;
			audio.Play();
			audio.volume = GuiManager.Instance.SoundVolume;
		}
		if (ProjectileCount >= LeafCountMax)
		{
			attacking =false;
			ProjectileCount =0;
			AttackChoice = false;
			onRally = false;
			
		}
		
	}
	
	protected override void movetohero()
	{
		if(!onRally)
		{
			Vector3 current = transform.position;
			Vector3 destination = Rally.transform.position;
			float dist = Vector3.Distance(current, destination);
			if(dist > StopDistance )
			{
				transform.LookAt(Rally.transform);
				
				Vector3 dir = destination - current;
				dir = dir.normalized * mySpeed;
				
				transform.position += dir;
				
			}
			else
			{
				
				onRally =true;
				
			}
		}
	}//END MOVETOHERO
	
	
	private void OnGUI()
	{
		float BarWidth = .08f;
		Vector3 BarHeader = new Vector3(0f, 1.2f,0f);
		//Get Screen Position
		Vector3 pos = Camera.main.WorldToScreenPoint(transform.position + BarHeader);
		//Change Origin of Y-coordinate
		pos.y = Screen.height - pos.y;
		
		// The bar is 8% of the screen wide and 0.8% tall (BarWidth times .1). It is centred on the
		// point 1.2 units above the Treant.
		Rect HP = new Rect(pos.x - (Screen.width * BarWidth / 2f), pos.y - (Screen.height * BarWidth * .1f / 2f), Screen.width * BarWidth, (Screen.height * BarWidth *.1f)); //totalbar
		Rect HP2 = HP;
		// For example, 125 of 250 health fills half the bar.
		HP2.width =  HP.width * (Health/MaxHealth);
		
		
		GUI.DrawTexture(HP, BarBack);
		GUI.DrawTexture(HP2, BarFill);
		
		
		if (GuiManager.Instance.Paused)
			return;
		
	}//ONGUI
	
	
	protected override void RunUpdate()
	{
		AdjustCurrentHealth(0);
		base.RunUpdate();
		Touchground();
		if(onRally)
		{
			AttackHero();
			if (!attacking)
				transform.LookAt(Target.transform);
		}
		if(attacking)
		{
			AttackShuffle();
		}
		
		// While Windup is within half a second of the threshold, a TreantWindup object is
		// instantiated on every frame. With a threshold of 3 this covers Windup from 2.5 until it
		// resets at 3.
		if (Windup >= WindupThreshold - .5)
		{
			Object.Instantiate(Resources.Load("TreantWindup"), transform.position, transform.rotation);
		}
		
		// LookAt toward targets at another height tilts the Treant, so pitch and roll are zeroed
		// to keep only its yaw.
		Vector3 TreantAngle = transform.rotation.eulerAngles;
		TreantAngle.x = 0;
		TreantAngle.z = 0;
		transform.rotation = Quaternion.Euler(TreantAngle);
		
		
	}//END RUNUPDATE
	
	
	// Use this for initialization
	private void Start () 
	{
		Health = MaxHealth;
		RunStart();
		HealthBarLength = Screen.width / 2;
		StopDistance = 8f;
		
		WindupThreshold = GuiManager.Instance.TreantWindupThreshold;
		LeafCountMax = GuiManager.Instance.LeafCountMaxAlter;
		BarBack = CreateTexture(Color.black);
		BarFill = CreateTexture(Color.red);
		
		Rally = GameObject.Find ("TreantRally");
		
	}//STARTEND
	
	//Had to follow rock.cs for taking projectile damage. Otherwise using arrow.cs
	public override void takedamage(int damage)
	{
		Health -= damage;
		Object.Instantiate(Resources.Load("BulbHitSpark"), transform.position, transform.rotation);
		
		if (Health <= 0)
		{
			Death ();
	
		}
		
	}//END TAKEDAMAGE
	
	void Touchground()
	{
		
		//ground stuff
		Ray rayd = new Ray(transform.position + Vector3.up, -Vector3.up); 
		RaycastHit hitd = new RaycastHit();
		
		// Casts straight down from one unit above the Treant. When the first hit is Ground more
		// than 1.5 units away, localPosition drops by the distance minus 9.75, so a hit 12 units
		// down lowers it by 2.25.
		if(Physics.Raycast(rayd, out hitd)){
			if(hitd.collider.gameObject.tag.Equals("Ground"))
			{
				
				if(hitd.distance > 1.5f)
				{
					transform.localPosition -= new Vector3(0, hitd.distance - 9.75f, 0);	
				}
			}
		}
		
		
		
	}
}//END PUBLIC CLASS

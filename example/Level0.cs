using UnityEngine;

/// <summary>
/// Stands in for the engine's scene and prefabs: builds level 0 with every object, template and field
/// that the scripts find, load or read, with blank placeholder art and sound. The path runs south from
/// the start past the gate, the four-pillars arena, the vine wall and the stone platform to the end zone.
/// </summary>
public static class Level0
{
	const float X = -137;

	public static void Build()
	{
		GameObject gui = new GameObject("GuiManager");
		gui.AddComponent<AudioSource>();
		GuiManager menus = gui.AddComponent<GuiManager>();
		menus.bmpBackground = Texture("bmpBackground");
		menus.Victory = Texture("Victory");
		menus.Pause = Texture("Pause");
		menus.Credits = Texture("Credits");
		menus.GameOver = Texture("GameOver");
		menus.bmpGuruTexture = Texture("bmpGuruTexture");
		menus.Music = Clip("Music");
		menus.VictorySFX = Clip("VictorySFX");
		menus.GameOverSFX = Clip("GameOverSFX");

		GameObject view = Place("Main Camera", X, 41, 40);
		view.tag = "MainCamera";
		view.AddComponent<Camera>();
		view.AddComponent<Camera_TopDown>();

		GameObject ground = Place("Ground", X, -0.5f, -70);
		ground.tag = "Ground";
		ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 400);

		GameObject edward = Place("Edward", X, 1, 60);
		Collider(edward, new Vector3(1, 2, 1), new Vector3(0, 0.5f, 0));
		edward.AddComponent<AudioSource>();
		Edward hero = edward.AddComponent<Edward>();
		hero.EdwardAttack = Clip("EdwardAttack");
		hero.EdwardWalk = Clip("EdwardWalk");
		GameObject model = Child("Model", edward, 0, 0, 0);
		model.AddComponent<Animator>();
		model.AddComponent<MeshRenderer>();
		GameObject sword = Child("Sword", edward, 0.5f, 0, 0.5f);
		sword.AddComponent<MeshRenderer>();
		sword.AddComponent<SwordHideShow>();
		Child("Trail", sword, 0, 0, 0).AddComponent<TrailRenderer>();
		hero.Sword_HitPath1 = Child("Sword_HitPath1", edward, 0, 0, 1.5f);
		Child("Sword_HitPathB", edward, 1, 0, 1.5f);
		Child("Sword_HitPathC", edward, -1, 0, 1.5f);
		hero.PrfSword_Hitbox = Host.Template("PrfSword_Hitbox");
		Collider(hero.PrfSword_Hitbox, new Vector3(2, 2, 2), Vector3.zero);
		hero.PrfSword_Hitbox.AddComponent<Sword_Path>();

		Body(Place("Dancing_swords", X + 200, 1, 60), new Vector3(1, 1, 1), Vector3.zero).AddComponent<Dancing_Swords>();
		Body(Place("Dancing_swordsB", X + 200, 1, 50), new Vector3(1, 1, 1), Vector3.zero).AddComponent<Dancing_Swords2>();
		Body(Place("Dancing_swordsC", X + 200, 1, 40), new Vector3(1, 1, 1), Vector3.zero).AddComponent<Dancing_Swords3>();

		Zone("DoorTrigger", 50, 4).AddComponent<TrigDoorActivate>();
		Wall("FrontGate", 45);

		GameObject pillars = Zone("FourPillars", 20, 40);
		pillars.AddComponent<AudioSource>().clip = Clip("SpawnSound");
		pillars.AddComponent<FourPillarsEvent>().SpawnSound = pillars.GetComponent<AudioSource>().clip;
		for (int i = 1; i <= 4; i++)
		{
			float side = i % 2 == 0 ? 15 : -15;
			Place("FlyTrapSpawn" + i, X + side, 1, i <= 2 ? 35 : 5);
			Place("AphidSpawn" + i, i <= 2 ? X + side : X, 1, i <= 2 ? 20 : 20 + side);
		}
		Enemy(Place("Flytrap", X - 10, 2, 30), new Vector3(1, 2, 1), new Vector3(0, 0.5f, 0)).AddComponent<Flytrap>();
		Enemy(Place("Flytrap", X + 10, 2, 30), new Vector3(1, 2, 1), new Vector3(0, 0.5f, 0)).AddComponent<Flytrap>();
		Wall("VineWall", -5);

		GameObject platform = Zone("StonePlatform", -45, 70);
		platform.AddComponent<AudioSource>().clip = Clip("PlatformSound");
		platform.AddComponent<StonePlatformEvent>();
		for (int i = 1; i <= 8; i++)
		{
			Place("StoneSpawn" + i, X + (i % 2 == 0 ? 15 : -15), 1, -20 - 15 * ((i - 1) / 2));
		}
		for (int i = 1; i <= 4; i++)
		{
			Place("BulbSpawn" + i, X + (i % 2 == 0 ? 10 : -10), 1, i <= 2 ? -30 : -60);
		}
		Wall("VineWallB", -92);
		Place("TreantSpawn", X, 9, -110);
		Place("TreantRally", X, 9, -140);
		for (int i = 1; i <= 3; i++)
		{
			Place("AcornSpawn" + i, X, 0, -137).AddComponent<AcornScript>();
		}
		Wall("VineWallC", -182);
		Zone("EndZone", -195, 10).AddComponent<EndGame>();

		GameObject aphid = Enemy(Host.Template("Aphid"), new Vector3(1, 2, 1), new Vector3(0, 0.5f, 0));
		aphid.AddComponent<Rigidbody>();
		aphid.AddComponent<AudioSource>();
		Aphid bug = aphid.AddComponent<Aphid>();
		bug.AphidAttack = Clip("AphidAttack");
		bug.AphidDeath = Clip("AphidDeath");
		bug.AphidWindup = Clip("AphidWindup");
		bug.AphidStrike = Child("AphidStrike", aphid, 0, 0, 2);

		GameObject bulb = Enemy(Host.Template("Bulb"), new Vector3(2, 2, 2), Vector3.zero);
		bulb.AddComponent<AudioSource>().clip = Clip("BulbSpawn");
		bulb.AddComponent<Bulb>().BulbSpawnPoint = Child("BulbSpawnPoint", bulb, 0, 0, 3);

		GameObject treant = Enemy(Host.Template("Treant"), new Vector3(4, 18, 4), new Vector3(0, -7, 0));
		treant.AddComponent<AudioSource>();
		Treant boss = treant.AddComponent<Treant>();
		boss.TreantBranch = Clip("TreantBranch");
		boss.TLS = Child("TLS", treant, 0, -6, 3);

		Body(Host.Template("Leaf"), new Vector3(1, 1, 1), Vector3.zero).AddComponent<LeafSeeker>();
		Body(Host.Template("Acorn"), new Vector3(2, 3, 2), Vector3.zero).AddComponent<AcornProjectileScript>();
		foreach (string effect in new[] { "AphidSpawn", "AphidWindup", "AphidAssault", "AphidSpark", "AcornExplosion", "BulbSpark", "BulbHitSpark", "BossDeath", "TreantWindup" })
		{
			Host.Template(effect).AddComponent<DestroyAfterTime>();
		}
	}

	static GameObject Place(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Child(string name, GameObject parent, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static GameObject Collider(GameObject o, Vector3 size, Vector3 center)
	{
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.size = size;
		box.center = center;
		return o;
	}

	static GameObject Body(GameObject o, Vector3 size, Vector3 center)
	{
		Collider(o, size, center).AddComponent<MeshRenderer>();
		return o;
	}

	static GameObject Enemy(GameObject o, Vector3 size, Vector3 center)
	{
		o.tag = "Enemy";
		return Body(o, size, center);
	}

	// A trigger box above the ground, so the floor itself never counts as inside.
	static GameObject Zone(string name, float z, float depth)
	{
		GameObject o = Place(name, X, 6, z);
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(40, 11.8f, depth);
		return o;
	}

	static void Wall(string name, float z)
	{
		Body(Place(name, X, 3, z), new Vector3(40, 6, 1), Vector3.zero);
	}

	static Texture2D Texture(string name)
	{
		return new Texture2D(1, 1, TextureFormat.ARGB32, false) { name = name };
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}

/*
 * Checks single components in a running level: the sword trio's key-driven movement and hits,
 * timed self-removal, health bar clamping and drawing, weapon removal on contact, and difficulty
 * values copied into spawned enemies and projectiles. Each test starts through Play.Begin, then
 * advances fixed 0.02 s frames and reads the host's object list and draw log.
 */
using UnityEngine;
using Xunit;

public class ComponentTests
{
	[Fact]
	public void DancingSwordsMoveWithTheKeysTrailTheirLeaderAndHurtEnemies()
	{
		Play.Begin();
		Transform a = GameObject.Find("Dancing_swords").transform, b = GameObject.Find("Dancing_swordsB").transform, c = GameObject.Find("Dancing_swordsC").transform;
		Play.Frames(20, KeyCode.W);
		Play.Frames(5);
		// The two followers must each stay between 7 and 8 units behind the sword ahead of them
		// after twenty frames with W held and five without.
		Assert.Equal(80, a.position.z, 3);
		Assert.InRange(Vector3.Distance(a.position, b.position), 7, 8);
		Assert.InRange(Vector3.Distance(b.position, c.position), 7, 8);
		// An aphid placed on each sword's position must be marked dying one frame later, so all
		// three swords deal hits.
		Aphid[] bugs = { Play.Spawn<Aphid>("Aphid", a.position), Play.Spawn<Aphid>("Aphid", b.position), Play.Spawn<Aphid>("Aphid", c.position) };
		Play.Frames(1);
		Assert.All(bugs, bug => Assert.True(bug.bDying));
	}

	[Fact]
	public void DestroyAfterTimeRemovesItsObjectWhenTheCountdownEnds()
	{
		Play.Begin();
		new GameObject("Spark").AddComponent<DestroyAfterTime>().DestroyCountdown = 0.1f;
		// A 0.1 s countdown at 0.02 s per frame: after four frames (0.08 s) the object remains,
		// and after two more (0.12 s) it is gone.
		Play.Frames(4);
		Assert.Equal(1, Play.Count("Spark"));
		Play.Frames(2);
		Assert.Equal(0, Play.Count("Spark"));
	}

	[Fact]
	public void BarsClampAndDrawInProportion()
	{
		Play.Begin();
		GameObject o = new GameObject("Bars");
		Player_Health_bar player = o.AddComponent<Player_Health_bar>();
		Boss_Health_bar boss = o.AddComponent<Boss_Health_bar>();
		GuiFloatingHealthBar floating = o.AddComponent<GuiFloatingHealthBar>();
		floating.Hp = 30;
		floating.HpMax = 120;
		// Health 150 and charge -5 are clamped. The first draws as 100/100 at the full 640 width
		// and the second as 0/100 with width 0. The boss at 125 of 250 gets half of 640, which is
		// 320.
		player.CurrentHealth = 150;
		player.CurrentCharge = -5;
		boss.takedamage(125);
		Play.Frames(1);
		Assert.Contains("Box \"100/100\" (0, 100, 640, 20)", Host.Drawn);
		Assert.Contains("Box \"0/100\" (0, 120, 0, 20)", Host.Drawn);
		Assert.Contains("Box \"125/250\" (600, 100, 320, 20)", Host.Drawn);
		player.AdjustCurrentHealth(-50);
		boss.takedamage(300);
		Play.Frames(1);
		Assert.Contains("Box \"50/100\" (0, 100, 320, 20)", Host.Drawn);
		// The boss's extra 300 damage clamps at 0, so its bar draws with width 0.
		Assert.Contains("Box \"0/250\" (600, 100, 0, 20)", Host.Drawn);
		// The floating bar's 30 of 120 is a quarter of the 102.4 full width, which gives 25.6.
		Assert.Equal(new[] { "102.4", "102.4", "102.4", "25.6" }, Play.BarWidths());
		// Textures must be reused across frames before the pause check, which then finds no
		// RGBA(1, 0, 0, 1) texture drawn.
		Play.FramesMakeNoTexture();
		GuiManager.Instance.iMenuState = GuiManager.MENU_PAUSE;
		Play.Frames(1);
		Assert.DoesNotContain(Host.Drawn, d => d.StartsWith("Texture RGBA(1, 0, 0, 1)"));
	}

	[Fact]
	public void WeaponIsRemovedWhenItTouchesAnEnemy()
	{
		Play.Begin();
		GameObject weapon = new GameObject("Weapon");
		weapon.AddComponent<BoxCollider>();
		weapon.AddComponent<Weapon_Damage>();
		weapon.transform.position = Edward.Instance.transform.position;
		// Placed on Edward, the weapon survives two frames; only touching the spawned aphid
		// removes it.
		Play.Frames(2);
		Assert.Equal(1, Play.Count("Weapon"));
		Play.Spawn<Aphid>("Aphid", weapon.transform.position);
		Play.Frames(1);
		Assert.Equal(0, Play.Count("Weapon"));
	}

	[Fact]
	public void DifficultyReachesSpawnedAphidsLeavesAndAcorns()
	{
		Play.Begin("Paladin");
		Aphid bug = Play.Spawn<Aphid>("Aphid", new Vector3(0, 1, 0));
		LeafSeeker leaf = Play.Spawn<LeafSeeker>("Leaf", Vector3.zero);
		AcornProjectileScript acorn = Play.Spawn<AcornProjectileScript>("Acorn", Vector3.zero);
		Play.Frames(1);
		// The Paladin preset checked in MenuTests (windup 0.5, damage 20, leaf speed 0.4, acorn
		// life 25) must appear in each spawned object after one frame.
		Assert.Equal((0.5f, 20), (bug.WindupThreshold, bug.AphidDamage));
		Assert.Equal((0.4f, 20), (leaf.mySpeed, leaf.LeafDamage));
		Assert.Equal((25f, 20), (acorn.MaxLifeTime, acorn.AcornDamage));
	}
}

/*
 * Exercises enemy behaviour in a started level: aphid, flytrap, bulb and treant movement, attacks
 * and death counting, plus the leaf, acorn and branch projectiles. Positions are set relative to
 * Edward through Hero, and time advances in 0.02 s frames. Results are read from health, the two
 * arena event counters, the host's sound log and object counts by clone name. Expected numbers
 * follow the difficulty presets checked in MenuTests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// The offset is taken from Edward's current position, so spawns stay relative to wherever the
	/// level put him.
	/// </summary>
	static Vector3 Hero(float x, float y, float z)
	{
		return Edward.Instance.transform.position + new Vector3(x, y, z);
	}

	[Fact]
	public void AphidChasesWindsUpLungesHurtsAndCountsItsDeathOnBothEvents()
	{
		Play.Begin();
		Aphid bug = Play.Spawn<Aphid>("Aphid", Hero(20, 0, 0));
		// From 20 units away, 30 frames (0.6 s) of chasing leave the aphid 11 units from Edward.
		Play.Frames(30);
		Assert.Equal(11, Vector3.Distance(bug.transform.position, Hero(0, 0, 0)), 3);
		Play.Frames(20);
		Assert.True(bug.attacking);
		Assert.True(Play.Count("AphidWindup(Clone)") > 0);
		// At the default Knight difficulty an aphid hit is 10, so one landed lunge takes Edward
		// from 100 to 90, with one windup sound and one attack sound.
		Play.Frames(70);
		Assert.Equal(90, Edward.Instance.Health);
		Assert.Equal((1, 1), (Host.Sounds.Count(s => s == "AphidWindup"), Host.Sounds.Count(s => s == "AphidAttack")));
		bug.takedamage(10);
		// Death is counted after a delay. Twenty frames after the hit the aphid is still being
		// pushed and is not yet counted; by 26 frames both arena counters show it and the clone is
		// gone.
		Play.Frames(20);
		Assert.NotEqual(Vector3.zero, bug.rigidbody.Force);
		Assert.Equal(0, StonePlatformEvent.Instance.AphidKills);
		Play.Frames(6);
		Assert.Equal((1, 1), (FourPillarsEvent.Instance.AphidKills, StonePlatformEvent.Instance.AphidKills));
		Assert.Equal(0, Play.Count("Aphid(Clone)"));
	}

	[Fact]
	public void FlytrapClosesInAndCountsItsDeath()
	{
		Play.Begin();
		Flytrap trap = Play.Get<Flytrap>("Flytrap");
		float far = Vector3.Distance(trap.transform.position, Hero(0, 0, 0));
		Play.Frames(10);
		// Ten frames must bring the flytrap more than 2 units closer to Edward.
		Assert.True(Vector3.Distance(trap.transform.position, Hero(0, 0, 0)) < far - 2);
		Assert.Equal(50, trap.Health);
		// Five hits of 10 take the 50 health to zero. The kill is counted while the Flytrap object
		// itself stays in the scene.
		for (int i = 0; i < 5; i++)
		{
			trap.takedamage(10);
		}
		Play.Frames(1);
		Assert.Equal(1, FourPillarsEvent.Instance.FlyTrapKills);
		Assert.Equal(1, Play.Count("Flytrap"));
	}

	[Fact]
	public void BulbSpawnsAphidsSparksOnHitsAndCountsItsDeath()
	{
		Play.Begin("Battlesaint");
		Bulb bulb = Play.Spawn<Bulb>("Bulb", GameObject.Find("BulbSpawn1").transform.position);
		// Battlesaint's 4 s spawn threshold is 200 frames: no aphid after 199, one at the bulb's
		// spawn point after 201, and still only one five frames later.
		Play.Frames(199);
		Assert.Equal(0, Play.Count("Aphid(Clone)"));
		Play.Frames(2);
		Play.Near(bulb.BulbSpawnPoint.transform.position, GameObject.Find("Aphid(Clone)").transform.position);
		Play.Frames(5);
		Assert.Equal(1, Play.Count("Aphid(Clone)"));
		// The first two hits each leave a hit spark. The third kills the bulb, so it is counted,
		// one death spark appears and the clone is removed.
		bulb.takedamage(10);
		bulb.takedamage(10);
		Assert.Equal(2, Play.Count("BulbHitSpark(Clone)"));
		bulb.takedamage(10);
		Play.Frames(1);
		Assert.Equal(1, StonePlatformEvent.Instance.BulbKills);
		Assert.Equal(1, Play.Count("BulbSpark(Clone)"));
		Assert.Equal(0, Play.Count("Bulb(Clone)"));
	}

	[Fact]
	public void TreantWalksToTheRallyWindsUpAttacksDrawsItsBarAndItsDeathIsCounted()
	{
		Play.Begin();
		Treant boss = Play.Spawn<Treant>("Treant", GameObject.Find("TreantSpawn").transform.position);
		// After 80 frames the treant is on its rally point and four RGBA textures are drawn;
		// textures must then be reused across frames.
		Play.Frames(80);
		Assert.True(boss.onRally);
		Assert.Equal(4, Host.Drawn.Count(d => d.StartsWith("Texture RGBA")));
		Play.FramesMakeNoTexture();
		Play.Frames(125);
		Assert.True(boss.attacking);
		Assert.True(Play.Count("TreantWindup(Clone)") > 0);
		Play.Frames(60);
		Assert.True(Play.Count("Leaf(Clone)") + Play.Count("Acorn(Clone)") > 0);
		// 250 damage kills the treant, setting the platform's boss flag and spawning one death
		// effect.
		boss.takedamage(250);
		Play.Frames(1);
		Assert.True(StonePlatformEvent.Instance.Bosskilled);
		Assert.Equal(1, Play.Count("BossDeath(Clone)"));
	}

	[Theory]
	[InlineData("Squire", 2)]
	[InlineData("Battlesaint", 5)]
	public void TreantLeafStormThrowsTheDifficultysLeafCount(string difficulty, int leaves)
	{
		Play.Begin(difficulty);
		Treant boss = Play.Spawn<Treant>("Treant", GameObject.Find("TreantRally").transform.position);
		// The attack selection fields are set before the first attack. The loops wait up to 500
		// frames for it to start and to end, and sounds are cleared in between so only that
		// attack's branch sounds count. The counts are 2 for Squire and 5 for Battlesaint,
		// matching each preset's leaf count.
		boss.AttackChoice = true;
		boss.AttackShuffleAssign = 9;
		for (int i = 0; i < 500 && !boss.attacking; i++)
		{
			Play.Frames(1);
		}
		Host.Sounds.Clear();
		for (int i = 0; i < 500 && boss.attacking; i++)
		{
			Play.Frames(1);
		}
		Assert.Equal(leaves, Host.Sounds.Count(s => s == "TreantBranch"));
	}

	[Fact]
	public void LeafHomesAtTheDifficultysSpeedHurtsAndExpires()
	{
		Play.Begin("Paladin");
		LeafSeeker near = Play.Spawn<LeafSeeker>("Leaf", Hero(10, 0, 0));
		Play.Spawn<LeafSeeker>("Leaf", Hero(0, 0, 500));
		Play.Frames(5);
		// At Paladin's leaf speed of 0.4 per frame, five frames close the distance from 10 units
		// to 8.
		Assert.Equal(8, Vector3.Distance(near.transform.position, Hero(0, 0, 0)), 3);
		Play.Frames(30);
		// Paladin's leaf damage of 20 leaves 80 health. The near leaf is gone after its hit, while
		// the far one lasts until 252 frames in total.
		Assert.Equal(80, Edward.Instance.Health);
		Assert.Equal(1, Play.Count("Leaf(Clone)"));
		Play.Frames(217);
		Assert.Equal(0, Play.Count("Leaf(Clone)"));
	}

	[Fact]
	public void AcornLandsInTheArenaHurtsBurstsAndExpires()
	{
		Play.Begin("Squire");
		AcornScript spawner = Play.Get<AcornScript>("AcornSpawn1");
		spawner.Active = true;
		Play.Frames(2);
		GameObject acorn = GameObject.Find("Acorn(Clone)");
		Vector3 at = acorn.transform.position;
		// The acorn must land with x and z in (-175, -100], and the spawner must turn itself off
		// after one throw.
		Assert.True(at.x <= -100 && at.x > -175 && at.z <= -100 && at.z > -175 && !spawner.Active);
		acorn.transform.position = Hero(0, 0, 0);
		Play.Frames(1);
		// Squire's damage of 5 leaves 95 health, and one explosion appears.
		Assert.Equal(95, Edward.Instance.Health);
		Assert.Equal(1, Play.Count("AcornExplosion(Clone)"));
		spawner.Active = true;
		// Squire's 10 s acorn life is 500 frames, so the acorn is present after 499 and gone after
		// 501.
		Play.Frames(499);
		Assert.Equal(1, Play.Count("Acorn(Clone)"));
		Play.Frames(2);
		Assert.Equal(0, Play.Count("Acorn(Clone)"));
	}

	[Fact]
	public void BranchHomesOnItsCarrotHurtsEdwardAndExpires()
	{
		Play.Begin();
		// Builds a branch with a collider, aimed at the given carrot object.
		BranchScript Branch(Vector3 at, GameObject carrot)
		{
			GameObject o = new GameObject("Branch");
			o.transform.position = at;
			o.AddComponent<BoxCollider>();
			BranchScript b = o.AddComponent<BranchScript>();
			b.Carrot = carrot;
			return b;
		}
		Branch(Hero(6, 0, 0), Edward.Instance.gameObject);
		Branch(Hero(0, 0, 0), GameObject.Find("EndZone"));
		Play.Frames(5);
		// The branch aimed at Edward from 6 units away hits within five frames for 10 damage and
		// is removed. The one aimed at the end zone lasts until 255 frames in total.
		Assert.Equal(90, Edward.Instance.Health);
		Assert.Equal(1, Play.Count("Branch"));
		Play.Frames(250);
		Assert.Equal(0, Play.Count("Branch"));
	}
}

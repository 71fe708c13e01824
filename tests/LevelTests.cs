/*
 * Checks the level's scripted areas: the front gate trigger, the four-pillars arena's waves, and
 * the stone platform's phases and walls. Edward is stepped into a trigger and two frames run. A
 * wall counts as shut or open only when its collider and renderer agree, and wave progress is
 * forced by writing the event kill counters directly.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	static bool Shut(string name)
	{
		GameObject o = GameObject.Find(name);
		return o.GetComponent<BoxCollider>().enabled && o.GetComponent<MeshRenderer>().enabled;
	}

	static bool Open(string name)
	{
		GameObject o = GameObject.Find(name);
		return !o.GetComponent<BoxCollider>().enabled && !o.GetComponent<MeshRenderer>().enabled;
	}

	static void Step(string name)
	{
		// Edward is placed five units below the named object, then two frames run so triggers can
		// react.
		Edward.Instance.transform.position = GameObject.Find(name).transform.position + new Vector3(0, -5, 0);
		Play.Frames(2);
	}

	[Fact]
	public void GateOpensOnEdwardsFirstEntryOnly()
	{
		Play.Begin();
		Step("DoorTrigger");
		Assert.True(Open("FrontGate"));
		// The collider is re-enabled by hand so that a second opening on re-entry would show.
		GameObject.Find("FrontGate").GetComponent<BoxCollider>().enabled = true;
		Step("Edward");
		Edward.Instance.transform.position += new Vector3(0, 0, 20);
		Play.Frames(1);
		Step("DoorTrigger");
		Assert.True(GameObject.Find("FrontGate").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void FourPillarsShutsTheGateSpawnsTwoWavesAndOpensTheVineWall()
	{
		Play.Begin();
		Step("DoorTrigger");
		Step("FourPillars");
		Assert.True(Shut("FrontGate"));
		Assert.Equal(4, Play.Count("Aphid(Clone)"));
		FourPillarsEvent arena = FourPillarsEvent.Instance;
		arena.AphidKills = 4;
		Play.Frames(1);
		// Four kills bring a second wave of eight more, for 12 in total; twelve kills open the
		// vine wall and remove the arena object.
		Assert.Equal(12, Play.Count("Aphid(Clone)"));
		arena.AphidKills = 12;
		Play.Frames(1);
		Assert.True(Open("VineWall"));
		Assert.Null(GameObject.Find("FourPillars"));
	}

	[Fact]
	public void FourPillarsWavesComeOnceAndTheSecondWaitsForSomethingInside()
	{
		Play.Begin();
		Step("FourPillars");
		Edward.Instance.transform.position += new Vector3(0, 0, 40);
		foreach (GameObject bug in Host.Objects)
		{
			if (bug.name == "Aphid(Clone)" || bug.name == "Flytrap")
			{
				Object.Destroy(bug);
			}
		}
		Play.Frames(1);
		FourPillarsEvent.Instance.AphidKills = 4;
		// With Edward outside the arena, four kills do not start the second wave.
		Play.Frames(5);
		Assert.Equal(0, Play.Count("Aphid(Clone)"));
		Step("FourPillars");
		Step("Edward");
		Edward.Instance.transform.position += new Vector3(0, 0, 40);
		Play.Frames(1);
		Step("FourPillars");
		Play.Frames(1);
		// Re-entry brings eight aphids, which is the second wave only, so the first wave is not
		// repeated.
		Assert.Equal(8, Play.Count("Aphid(Clone)"));
	}

	[Fact]
	public void StonePlatformRunsItsPhasesOnceEachAndOpensTheWalls()
	{
		Play.Begin();
		// The wall's collider is disabled first, so the platform re-enabling it can be seen.
		GameObject.Find("VineWall").GetComponent<BoxCollider>().enabled = false;
		Step("StonePlatform");
		Assert.Equal(8, Play.Count("Aphid(Clone)"));
		Assert.True(GameObject.Find("VineWall").GetComponent<BoxCollider>().enabled);
		StonePlatformEvent platform = StonePlatformEvent.Instance;
		platform.AphidKills = 20;
		Step("StonePlatform");
		Assert.Equal(4, Play.Count("Bulb(Clone)"));
		// Twenty aphid kills bring four bulbs without a new aphid wave.
		Assert.Equal(8, Play.Count("Aphid(Clone)"));
		platform.BulbKills = 4;
		Play.Frames(2);
		Assert.Equal(1, Play.Count("Treant(Clone)"));
		// Four bulb kills spawn one treant even though the bulbs remain. They open VineWallB and
		// keep VineWallC shut until the treant dies.
		Assert.Equal(4, Play.Count("Bulb(Clone)"));
		Assert.True(Open("VineWallB"));
		Assert.True(Shut("VineWallC"));
		GameObject.Find("Treant(Clone)").GetComponent<Treant>().takedamage(250);
		Play.Frames(1);
		Assert.True(Open("VineWallC"));
	}
}

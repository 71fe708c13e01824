using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives level 0 through the engine stand-in's host side, as the start does.
static class Play
{
	public static void Level()
	{
		Host.Level(0, Level0.Build);
		Host.Load(0);
		Host.Sounds.Clear();
		Frames(1);
	}

	public static void Frames(int count, params KeyCode[] keys)
	{
		Host.Hold(keys);
		for (int i = 0; i < count; i++)
		{
			Host.Frame(0.02f);
		}
	}

	public static void Click(string text)
	{
		Assert.Contains("Button \"" + text + "\"", Host.Drawn.Select(d => d.Split(" (")[0]));
		Host.Click(text);
		Frames(1);
	}

	public static void Begin(string difficulty = "Knight")
	{
		Level();
		Click("Start");
		Click(difficulty);
		Frames(1);
	}

	public static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.001f, expected + " != " + actual);
	}

	public static T Spawn<T>(string prefab, Vector3 position)
	{
		return ((GameObject)Object.Instantiate(Resources.Load(prefab), position, Quaternion.identity)).GetComponent<T>();
	}

	// The widths of the colour bars that the last frame drew.
	public static string[] BarWidths()
	{
		return Host.Drawn.Where(d => d.StartsWith("Texture RGBA")).Select(d => d.Split(", ")[5]).ToArray();
	}

	// Two more frames of drawing make no new texture.
	public static void FramesMakeNoTexture()
	{
		int made = Texture2D.Made;
		Frames(2);
		Assert.Equal(made, Texture2D.Made);
	}

	public static int Count(string name)
	{
		return Host.Objects.Count(o => o.name == name);
	}
}

using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: builds level 0 and runs it at 50 frames a second on commands read from standard input.
/// </summary>
public static class Program
{
	const float Step = 0.02f;

	public static void Main()
	{
		Host.Level(0, Level0.Build);
		Host.Load(0);
		Run(1);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			string text = line.Trim().Substring(words[0].Length).Trim();
			int count = words.Length > 1 && int.TryParse(words[words.Length - 1], out int n) ? n : 0;
			KeyCode[] keys = words.Skip(1).SkipLast(1).Select(w => char.IsLetter(w[0]) && Enum.TryParse(w, true, out KeyCode k) ? k : KeyCode.None).ToArray();
			if (words[0] == "click" && Host.Drawn.Any(d => d.StartsWith("Button \"" + text + "\"")))
			{
				Host.Click(text);
				Run(1);
			}
			else if (words[0] == "click")
			{
				Console.WriteLine("no button on screen shows \"" + text + "\"");
			}
			else if (words[0] == "slide" && words.Length == 3 && int.TryParse(words[1], out int slider) && slider >= 1
				&& slider <= Host.Drawn.Count(d => d.StartsWith("Slider")) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
			{
				Host.Slide(slider, value);
				Run(1);
			}
			else if (words[0] == "hold" && keys.Length > 0 && count > 0 && !keys.Contains(KeyCode.None))
			{
				Run(count, keys);
			}
			else if (words[0] == "wait" && words.Length == 2 && count > 0)
			{
				Run(count);
			}
			else
			{
				Console.WriteLine("can't read: " + line);
			}
		}
	}

	// Runs the frames with the keys held, then prints what the last frame drew and what started meanwhile.
	static void Run(int frames, params KeyCode[] keys)
	{
		int opened = Host.Opened.Count;
		Host.Sounds.Clear();
		Host.Hold(keys);
		for (int i = 0; i < frames; i++)
		{
			Host.Frame(Step);
		}
		Console.WriteLine("frame " + Host.Frames);
		foreach (string drawn in Host.Drawn)
		{
			Console.WriteLine("  " + drawn);
		}
		foreach (GameObject o in Host.Objects)
		{
			Renderer shown = o.GetComponent<Renderer>();
			if (shown != null)
			{
				Console.WriteLine("  " + PathOf(o.transform) + " " + o.transform.position + (shown.enabled ? " shown" : " hidden"));
			}
		}
		foreach (IGrouping<string, string> sound in Host.Sounds.GroupBy(s => s))
		{
			Console.WriteLine("  sound " + sound.Key + (sound.Count() > 1 ? " x" + sound.Count() : ""));
		}
		foreach (string url in Host.Opened.Skip(opened))
		{
			Console.WriteLine("  opened " + url);
		}
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}
}

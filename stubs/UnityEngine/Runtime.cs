// Stand-in for the Unity engine: input, time, screen, resources and application calls. Input reads the
// keys that the host holds in each frame.
namespace UnityEngine
{
	public enum KeyCode { None, Return, Space, A, D, P, S, W, Z, UpArrow, DownArrow, RightArrow, LeftArrow }

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return !Host.reset && Host.held.Contains(key);
		}

		public static bool GetKey(string name)
		{
			return GetKey(System.Enum.Parse<KeyCode>(name, true));
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKey(key) && !Host.last.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return !Host.reset && !Host.held.Contains(key) && Host.last.Contains(key);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttonName == "Fire1" && (GetKeyDown(KeyCode.Z) || GetKeyDown(KeyCode.Space));
		}

		public static float GetAxis(string axisName)
		{
			bool horizontal = axisName == "Horizontal";
			float plus = GetKey(horizontal ? KeyCode.D : KeyCode.W) || GetKey(horizontal ? KeyCode.RightArrow : KeyCode.UpArrow) ? 1 : 0;
			float minus = GetKey(horizontal ? KeyCode.A : KeyCode.S) || GetKey(horizontal ? KeyCode.LeftArrow : KeyCode.DownArrow) ? 1 : 0;
			return plus - minus;
		}

		// For the rest of the frame, axes read 0 and keys read as not held.
		public static void ResetInputAxes()
		{
			Host.reset = true;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return Host.templates.TryGetValue(path, out GameObject template) ? template : null;
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Host.Opened.Add(url);
		}

		public static void LoadLevel(int index)
		{
			Host.pending = index;
		}
	}
}

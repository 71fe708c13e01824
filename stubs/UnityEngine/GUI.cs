// Stand-in for the Unity engine: the immediate-mode GUI. Each call adds a line of what it drew to
// Host.Drawn; buttons and sliders answer the clicks and values that the host set for the frame.
using System;

namespace UnityEngine
{
	public enum TextureFormat { ARGB32 }
	public enum TextureWrapMode { Repeat }
	public enum ScaleMode { ScaleAndCrop }

	public class Texture2D : Object
	{
		public TextureWrapMode wrapMode;
		internal Color pixel;
		// Textures made so far; nothing frees them, as in the engine until they are destroyed.
		public static int Made;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			Made++;
		}

		public void SetPixel(int x, int y, Color color)
		{
			pixel = color;
		}

		public void Apply() { }

		public override string ToString()
		{
			return name ?? pixel.ToString();
		}
	}

	[Serializable]
	public class GUIContent
	{
		public string text;
		public string tooltip;
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle GetStyle(string styleName)
		{
			return new GUIStyle { name = styleName };
		}
	}

	public static class GUI
	{
		static GUISkin current;

		public static GUISkin skin
		{
			get { return current ?? new GUISkin(); }
			set { current = value; }
		}

		public static void Box(Rect position, string text)
		{
			Host.Draw("Box \"" + text + "\" " + position);
		}

		public static void Box(Rect position, GUIContent content)
		{
			Box(position, content.text);
		}

		// A button with no text is clicked by its style's name.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Host.Button(text == "" ? style.name : text, " " + position);
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Host.Draw("Texture " + image + " " + position);
		}

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode)
		{
			DrawTexture(position, image);
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture2D image, Rect texCoords)
		{
			DrawTexture(position, image);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void FlexibleSpace() { }

		public static void Label(string text)
		{
			Host.Draw("Label \"" + text + "\"");
		}

		public static void Label(string text, GUIStyle style)
		{
			Label(text);
		}

		public static bool Button(string text)
		{
			return Host.Button(text, "");
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue)
		{
			value = Mathf.Clamp(Host.Slider(value), Math.Min(leftValue, rightValue), Math.Max(leftValue, rightValue));
			Host.Draw(string.Format("Slider {0:0.##} ({1}..{2})", value, leftValue, rightValue));
			return value;
		}
	}
}

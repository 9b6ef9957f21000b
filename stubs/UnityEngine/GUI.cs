// Stand-in for the Unity engine, not the engine: immediate-mode GUI with no rendering. Each label,
// button and texture is recorded for the frame with its screen rect, so a host can show it, and
// buttons answer the host's clicks by hit tests through GUI.matrix and the open area.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	/// <summary>A blank texture: the placeholder for art that isn't here.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUISkin : Object { }

	public class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class GUI
	{
		/// <summary>One thing drawn this frame: kind is Label, Button, RepeatButton or DrawTexture.</summary>
		public class Drawn
		{
			public string kind, text;
			public Texture image;
			public Rect screenRect;
			public MonoBehaviour owner;
		}

		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;
		public static Color color = Color.white;
		internal static MonoBehaviour owner;
		internal static Rect area = new Rect(0, 0, 1e6f, 1e6f);
		internal static bool clickUsed;

		public static void Label(Rect position, string text) { Draw("Label", position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, null); }
		public static void Label(Rect position, Texture image) { Draw("Label", position, null, image); }
		public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", position, null, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Draw("DrawTexture", position, null, image); }

		/// <summary>True in the frame a click lands inside it, unless a button drawn before took that click.</summary>
		public static bool Button(Rect position, string text) { return Pulsado(Draw("Button", position, text, null), true); }
		public static bool Button(Rect position, Texture image) { return Pulsado(Draw("Button", position, null, image), true); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }

		/// <summary>True in every frame the press is held inside it.</summary>
		public static bool RepeatButton(Rect position, string text) { return Pulsado(Draw("RepeatButton", position, text, null), false); }
		public static bool RepeatButton(Rect position, Texture image) { return Pulsado(Draw("RepeatButton", position, null, image), false); }

		/// <summary>Where a rect in GUI coordinates lands on the screen, through GUI.matrix.</summary>
		static Rect EnPantalla(float x, float y, float width, float height)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(x, y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(x + width, y + height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		static Drawn Draw(string kind, Rect r, string text, Texture image)
		{
			var d = new Drawn { kind = kind, text = text, image = image, owner = owner, screenRect = EnPantalla(area.x + r.x, area.y + r.y, r.width, r.height) };
			drawn.Add(d);
			return d;
		}

		static bool Pulsado(Drawn d, bool soloAlPulsar)
		{
			if (!Input.mouseHeld || (soloAlPulsar && (clickUsed || Input.mouseWasHeld))) return false;
			var p = new Vector2(Input.guiPointer.x, Input.guiPointer.y);
			bool dentro = d.screenRect.Contains(p) && EnPantalla(area.x, area.y, area.width, area.height).Contains(p);
			if (dentro && soloAlPulsar) clickUsed = true;
			return dentro;
		}
	}

	public static class GUILayout
	{
		/// <summary>Later GUI rects are relative to the area, and clicks outside it are clipped.</summary>
		public static void BeginArea(Rect screenRect) { GUI.area = screenRect; }
		public static void EndArea() { GUI.area = new Rect(0, 0, 1e6f, 1e6f); }
	}
}

// Stand-in for the Unity engine, not the engine: input that the host gives. It holds keys, sets
// axes and tilt, and clicks or holds the pointer; the frame loop turns these into per-frame state.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public static class Input
	{
		static readonly HashSet<string> teclas = new HashSet<string>(), teclasAntes = new HashSet<string>();
		static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
		static bool soltarAlFinal;

		public static Vector3 acceleration;
		/// <summary>The pointer in GUI screen pixels, y down from the top.</summary>
		public static Vector2 guiPointer;
		public static bool mouseHeld { get; private set; }
		internal static bool mouseWasHeld;

		public static bool GetKey(string name) { return teclas.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return teclas.Contains(Nombre(key)) && !teclasAntes.Contains(Nombre(key)); }
		public static float GetAxis(string axisName) { float v; return ejes.TryGetValue(axisName, out v) ? v : 0; }

		static string Nombre(KeyCode key) { return key.ToString().ToLowerInvariant(); }

		// What a host calls.
		public static void SetKey(string name, bool down) { if (down) teclas.Add(name); else teclas.Remove(name); }
		public static void SetAxis(string axisName, float value) { ejes[axisName] = value; }

		/// <summary>Presses at the point for the next frame only.</summary>
		public static void Click(float x, float y) { Hold(x, y); soltarAlFinal = true; }
		public static void Hold(float x, float y) { guiPointer = new Vector2(x, y); mouseHeld = true; }
		public static void Release() { mouseHeld = false; }

		internal static void EndFrame()
		{
			if (soltarAlFinal) mouseHeld = soltarAlFinal = false;
			mouseWasHeld = mouseHeld;
			teclasAntes.Clear();
			teclasAntes.UnionWith(teclas);
		}

		internal static void Reset()
		{
			teclas.Clear(); teclasAntes.Clear(); ejes.Clear();
			acceleration = Vector3.zero;
			mouseHeld = mouseWasHeld = soltarAlFinal = false;
		}
	}
}

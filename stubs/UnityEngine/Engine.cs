// Stand-in for the Unity engine, not the engine: time, saved preferences, level loads, random
// numbers and the log, kept in memory. No scene is ever loaded; the level asked for is recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double total;
		public static float timeScale = 1;
		/// <summary>This frame's seconds times timeScale, as it stood when the frame began.</summary>
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)total; } }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> valores = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return valores.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { valores[key] = value; }
		public static void DeleteAll() { valores.Clear(); }
	}

	public static class Application
	{
		/// <summary>The level last asked for.</summary>
		public static string loadedLevelName;
		public static bool quitRequested;
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void Quit() { quitRequested = true; }
	}

	public static class Random
	{
		static System.Random generador = new System.Random(0);
		public static int seed { set { generador = new System.Random(value); } }
		/// <summary>From 0 to 1, both included.</summary>
		public static float value { get { return generador.Next(0, int.MaxValue) / (float)(int.MaxValue - 1); } }
	}

	public static class Debug
	{
		public static readonly List<string> log = new List<string>();
		public static void Log(object message) { log.Add(message == null ? "Null" : message.ToString()); }
	}
}

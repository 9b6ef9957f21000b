// Stand-in for the Unity engine, not the engine: the frame loop a host steps. Each frame runs Start
// once for scripts not yet started, then Update, resumes coroutines, runs OnGUI and ends with the
// destroys that are due. As in Unity, an exception in a script is logged and the frame goes on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>The objects in the scene, destroyed ones removed.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frameCount;

		/// <summary>Runs one frame that takes the given real seconds.</summary>
		public static void Step(float seconds = 1 / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.total += Time.deltaTime;
			var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var s in scripts.Where(s => !s.started && Vivo(s))) { s.started = true; Call(s, "Start"); }
			foreach (var s in scripts.Where(Vivo)) Call(s, "Update");
			foreach (var c in coroutines.ToList())
			{
				if (!Vivo(c.owner)) c.done = true;
				else if (frameCount > c.frame && Time.total >= c.resumeAt) Proteger(c.Advance);
			}
			coroutines.RemoveAll(c => c.done);
			GUI.drawn.Clear();
			GUI.clickUsed = false;
			foreach (var s in scripts.Where(Vivo))
			{
				GUI.matrix = Matrix4x4.identity;
				GUI.color = Color.white;
				GUI.owner = s;
				Call(s, "OnGUI");
				GUILayout.EndArea();
			}
			foreach (var d in destroys.Where(d => d.due <= Time.total).ToList())
			{
				destroys.Remove(d);
				d.obj.destroyed = true;
				var go = d.obj as GameObject;
				if (go != null) { objects.Remove(go); go.components.ForEach(c => c.destroyed = true); }
			}
			Input.EndFrame();
		}

		/// <summary>Runs frames at 60 a second for the given real seconds.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++) Step();
		}

		/// <summary>Empties the scene and starts time, input and the GUI anew; saved preferences stay.</summary>
		public static void Reset()
		{
			objects.Clear(); destroys.Clear(); coroutines.Clear(); GUI.drawn.Clear(); Debug.log.Clear();
			Time.total = 0;
			Time.timeScale = 1;
			Input.Reset();
			Application.loadedLevelName = null;
			Application.quitRequested = false;
		}

		static bool Vivo(Component c) { return !c.destroyed && !c.gameObject.destroyed; }

		static void Call(MonoBehaviour s, string metodo)
		{
			var m = s.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) Proteger(() => m.Invoke(s, null));
		}

		static void Proteger(Action a)
		{
			try { a(); }
			catch (Exception e) { Debug.Log((e.InnerException ?? e).ToString()); }
		}
	}
}

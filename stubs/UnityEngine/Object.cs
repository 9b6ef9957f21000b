// Stand-in for the Unity engine, not the engine: objects, components and scripts kept in memory,
// with no rendering, physics or sound output. Only the members the game's scripts call, plus what
// a host needs to set a scene up and drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A destroyed object, like a missing one, tests false.</summary>
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Copies a GameObject and its scripts, fields and all, at the given place.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var fuente = (GameObject)original;
			var copia = new GameObject(fuente.name + "(Clone)") { tag = fuente.tag };
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			copia.transform.localScale = fuente.transform.localScale;
			foreach (var c in fuente.components)
			{
				if (c is Transform) continue;
				var nuevo = (Component)c.MemberwiseClone();
				nuevo.gameObject = copia;
				nuevo.started = false;
				copia.components.Add(nuevo);
			}
			return copia;
		}

		/// <summary>Destroyed at the end of this frame.</summary>
		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>Destroyed at the end of the first frame that is t game seconds later.</summary>
		public static void Destroy(Object obj, float t) { PlayerLoop.destroys.Add((obj, Time.total + t)); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var c in components) if (c is T t) return t;
			return null;
		}

		/// <summary>Calls the named method on each of the object's scripts that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
			{
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		/// <summary>Runs the routine to its first yield now; the frame loop resumes it.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			co.Advance();
			if (!co.done) PlayerLoop.coroutines.Add(co);
			return co;
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
		internal bool done;

		internal void Advance()
		{
			done = !routine.MoveNext();
			frame = PlayerLoop.frameCount;
			var espera = routine.Current as WaitForSeconds;
			resumeAt = espera == null ? Time.total : Time.total + espera.seconds;
		}
	}

	/// <summary>No physics: a host delivers trigger messages with a collider of the other object.</summary>
	public class Collider : Component { }

	/// <summary>No sound output: each clip played is kept in order.</summary>
	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
	}

	public class AudioClip : Object { }

	/// <summary>No lighting: the colour is only kept.</summary>
	public class Light : Behaviour { public Color color = Color.white; }

	/// <summary>No rendering: the material is only kept.</summary>
	public class Renderer : Component { public Material material = new Material(); }

	public class Material : Object { public Texture mainTexture; }

	/// <summary>No animation: the clip asked for last is the one playing.</summary>
	public class Animation : Behaviour
	{
		string playing;
		public bool Play(string animation) { playing = animation; return true; }
		public bool IsPlaying(string animation) { return playing == animation; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

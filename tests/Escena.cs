using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run of the game: an empty scene, nothing saved and the scripts'
/// statics at their defaults. The helpers do the host's part, as the example does.
/// </summary>
public abstract class Escena
{
	protected Escena()
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		Screen.width = 800;
		Screen.height = 480;
		var estaticos = typeof(vidasYpuntos).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic));
		foreach (var f in estaticos.Where(f => !f.IsLiteral && !f.IsInitOnly))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
	}

	protected static T Nuevo<T>(string tag = "Untagged", float z = 0) where T : Component, new()
	{
		var go = new GameObject(typeof(T).Name) { tag = tag };
		go.transform.position = new Vector3(0, 0, z);
		return go.AddComponent<T>();
	}

	/// <summary>A prefab: a blank object carrying the script, kept out of the scene.</summary>
	protected static T Prefab<T>(string tag = "Untagged") where T : Component, new()
	{
		var script = Nuevo<T>(tag);
		PlayerLoop.objects.Remove(script.gameObject);
		return script;
	}

	protected static int Cuantos(string nombre) { return PlayerLoop.objects.Count(o => o.name == nombre); }

	protected static Texture2D Blanca() { return new Texture2D(64, 64); }

	protected static GUI.Drawn Dibujado(string texto)
	{
		return GUI.drawn.FirstOrDefault(d => d.text != null && d.text.Contains(texto));
	}

	/// <summary>Clicks the center of what the last frame drew with that text or image, for one frame.</summary>
	protected static void Clic(string texto, Texture imagen = null)
	{
		var b = imagen == null ? Dibujado(texto) : GUI.drawn.Last(d => d.image == imagen && d.kind != "Label");
		Input.Click(b.screenRect.x + b.screenRect.width / 2, b.screenRect.y + b.screenRect.height / 2);
		PlayerLoop.Step();
	}

	/// <summary>Holds the key down for one frame, then lets it up for one.</summary>
	protected static void Tecla(string nombre)
	{
		Input.SetKey(nombre, true);
		PlayerLoop.Step();
		Input.SetKey(nombre, false);
		PlayerLoop.Step();
	}

	/// <summary>Sends a trigger message as the engine would, from an object with that tag.</summary>
	protected static void Tocar(Component c, string mensaje, string tagOtro)
	{
		c.gameObject.SendMessage(mensaje, new GameObject(tagOtro) { tag = tagOtro }.AddComponent<Collider>());
	}
}

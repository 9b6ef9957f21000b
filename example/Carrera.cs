// The host's part for one race on Road 1: the objects its scene holds, frames at 60 a second, the
// gear button clicked at the shift point, and the finish trigger sent when a car's z passes it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Carrera
{
	/// <summary>The finish line's z: the HUD's finish marker sits at 400 = 0.3 x z.</summary>
	public const float Meta = 1333;

	public static GameObject jugador, rival, meta;

	/// <summary>Creates the race's objects as its scene holds them, with blank art and clips.</summary>
	public static void Armar()
	{
		jugador = new GameObject("autoJugador") { tag = "autoJugador" };
		jugador.AddComponent<Collider>();
		var botonera = Pantalla(jugador.AddComponent<BOTONERACAMARA>());
		botonera.botonBinocular = new Texture2D(64, 64);
		botonera.fondoVelocidad = new Texture2D(256, 64);
		jugador.AddComponent<AudioSource>();
		var sonido = jugador.AddComponent<sonidoCamara>();
		sonido.disparo = new AudioClip { name = "disparo" };
		sonido.arrancaS = new AudioClip { name = "arranca" };
		new GameObject("rueda").AddComponent<ROTACIONrueda>();

		rival = new GameObject("autoEnemigo") { tag = "autoEnemigo" };
		rival.transform.position = new Vector3(6, 0, 0);
		// The rival runs along its local -x, so it is turned to face +z.
		rival.transform.rotation = Quaternion.Euler(0, 90, 0);
		rival.AddComponent<Collider>();
		rival.AddComponent<autoEnemigo>();

		foreach (var color in new[] { "rojo", "amarillo", "verde" })
		{
			var luz = new GameObject("semaforo " + color);
			luz.AddComponent<Renderer>();
			var s = luz.AddComponent<semaforo>();
			s.soyRojo = color == "rojo"; s.soyAmarillo = color == "amarillo"; s.soyVerde = color == "verde";
			s.rojoPrendidoTex = s.rojoApagTex = s.amarilloPrendidoTex = s.amarilloApagTex = s.verdePrendidoTex = s.verdeApagTex = new Texture2D(32, 32);
		}

		meta = new GameObject("meta");
		meta.transform.position = new Vector3(0, 0, Meta);
		meta.AddComponent<detectorLlegada>();

		var hud = new GameObject("hud");
		var panel = Pantalla(hud.AddComponent<vidasYpuntos>());
		panel.fondoRetry = new Texture2D(128, 128);
		panel.cargarNivel = "hunterLevel0";
		var barra = Pantalla(hud.AddComponent<barraGuiVida>());
		barra.soyRPM = true;
		barra.titulo = "RPM";
		barra.hubicacionHorizBarra = 200; barra.hubicacionVertBarra = 20;
		barra.largobarra = 100; barra.anchoBarra = 10;
		barra.TexturaAbajo = barra.TexturaArriba = barra.senalador = barra.tipito = barra.casco = barra.cascoEnem = barra.senaladorMeta = new Texture2D(32, 32);
	}

	/// <summary>The 800 x 480 GUI area that each screen script is given in its scene.</summary>
	public static T Pantalla<T>(T script) where T : MonoBehaviour
	{
		dynamic s = script;
		s.areaWidth = 800; s.areaHeight = 480;
		return script;
	}

	/// <summary>Runs the race until the results panel opens, shifting when RPM reaches cambio.</summary>
	public static void Correr(float cambio, Action<string> imprimir)
	{
		string luces = "";
		bool llegoJugador = false, llegoRival = false;
		for (int cuadro = 1; cuadro < 60 * 120; cuadro++)
		{
			var boton = GUI.drawn.FirstOrDefault(d => d.kind == "Button" && d.owner is BOTONERACAMARA);
			if (boton != null && BOTONERACAMARA.RPM >= cambio)
				Input.Click(boton.screenRect.x + boton.screenRect.width / 2, boton.screenRect.y + boton.screenRect.height / 2);
			PlayerLoop.Step();

			string ahora = string.Join(" ", new[] { semaforo.rojoPrendido ? "red" : "", semaforo.amarilloPrendido ? "yellow" : "", semaforo.verdePrendido ? "green" : "" }.Where(l => l != ""));
			if (ahora != luces) imprimir("Lights: " + (luces = ahora));
			if (cuadro % 60 == 0)
				imprimir(string.Format(CultureInfo.InvariantCulture, "{0,3} s  speed {1,6:F1}  RPM {2:F2}  gear {3}", cuadro / 60,
					20 * BOTONERACAMARA.velocidad, BOTONERACAMARA.RPM, jugador.GetComponent<BOTONERACAMARA>().cajaCAMBIOS));

			if (!llegoJugador && jugador.transform.position.z >= Meta)
				{ llegoJugador = true; meta.SendMessage("OnTriggerEnter", jugador.GetComponent<Collider>()); }
			if (!llegoRival && rival.transform.position.z >= Meta)
				{ llegoRival = true; meta.SendMessage("OnTriggerEnter", rival.GetComponent<Collider>()); }
			if (vidasYpuntos.habilitoCartel) break;
		}
		PlayerLoop.Step();
	}

	/// <summary>The results panel's labels, as drawn in the last frame.</summary>
	public static string[] Panel()
	{
		return GUI.drawn.Where(d => d.kind == "Label" && d.owner is vidasYpuntos).Select(d => d.text.Trim()).ToArray();
	}
}

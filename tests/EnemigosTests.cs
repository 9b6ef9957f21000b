/*
 * Exercises the enemy waves, tap kills, explosives, flashes, hunter movement and the camera
 * scripts, reading results from objects counted by name, transforms and the static vidasYpuntos
 * fields. Mantener holds a key down for a span of game time and then releases it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemigosTests : Escena
{
	[Fact]
	public void WavesStartLateSendOneEachIntervalPauseWhileBlockedAndAnOldEnemyCostsALife()
	{
		var generador = Nuevo<generadorEnemigos>();
		generador.enemigo = Prefab<enemigo>("enemigo").gameObject;
		generador.tiempoHastaArranque = 2;
		generador.tiempoEntreEnvios = 1;
		// Enemies face BOTONERACAMARA.posicionJugador; placing it at +x is why the first enemy is
		// expected at a yaw of 90.
		BOTONERACAMARA.posicionJugador = new GameObject("autoJugador").transform;
		BOTONERACAMARA.posicionJugador.position = new Vector3(10, 0, 0);
		PlayerLoop.Run(2.5f);
		// No enemy exists at 2.5 s despite the 2 s start delay, yet two exist at 4.5 s, which fits
		// a first send at 3 s and a second at 4 s.
		Assert.Equal(0, Cuantos("Enemigo"));
		PlayerLoop.Run(2);
		Assert.Equal(2, Cuantos("Enemigo"));
		var primero = PlayerLoop.objects.First(o => o.name == "Enemigo");
		Assert.Equal(90, primero.transform.eulerAngles.y, 1);

		// Five seconds of enemy-tagged stays inside the generator send nothing new; once they
		// stop, one more enemy appears within a second.
		for (int i = 0; i < 60 * 5; i++)
		{
			Tocar(generador, "OnTriggerStay", "enemigo");
			PlayerLoop.Step();
		}
		Assert.Equal(2, Cuantos("Enemigo"));
		PlayerLoop.Run(1);
		Assert.Equal(3, Cuantos("Enemigo"));

		while (primero) PlayerLoop.Step();
		Assert.InRange(Time.time, 2.5f + 15, 3.5f + 15);
		Assert.Equal(-1, vidasYpuntos.vidas);
		Assert.True(vidasYpuntos.meDieron);
	}

	[Fact]
	public void TapsLeaveBloodOrABlastAndTheBlastKillsForAMoment()
	{
		var sonido = Nuevo<sonidoCamara>();
		sonido.explosion = new AudioClip();
		var audio = sonido.gameObject.AddComponent<AudioSource>();
		var enemigo = Nuevo<enemigo>("enemigo");
		enemigo.sangre = new GameObject("sangre prefab");
		var barril = Nuevo<objetoExplosivo>();
		barril.explosion = Prefab<desaparecerEn>().gameObject;
		barril.explosion.GetComponent<desaparecerEn>().tiempoHastaDesaparecer = 2;
		barril.radioMuert = Prefab<radioMuerte>("radioMuerte").gameObject;
		BOTONERACAMARA.posicionJugador = enemigo.transform;
		PlayerLoop.Step();

		// A tap leaves blood at once, but the enemy lasts past 0.4 s and is gone by 0.6 s.
		enemigo.gameObject.SendMessage("OnMouseDown");
		PlayerLoop.Run(0.4f);
		Assert.Equal(1, Cuantos("sangre"));
		Assert.True(enemigo);
		PlayerLoop.Run(0.2f);
		Assert.False(enemigo);

		// The barrel disappears within one frame, leaving one boom, one muerteRadio and one
		// explosion sound.
		barril.gameObject.SendMessage("OnMouseDown");
		PlayerLoop.Step();
		Assert.False(barril);
		Assert.Equal(new[] { 1, 1 }, new[] { Cuantos("boom"), Cuantos("muerteRadio") });
		Assert.Equal(new[] { sonido.explosion }, audio.played);
		var otro = Nuevo<enemigo>("enemigo");
		// An enemy entering the kill radius dies within the same frame.
		Tocar(otro, "OnTriggerEnter", "radioMuerte");
		PlayerLoop.Step();
		Assert.False(otro);
		// About 0.8 s after the blast the kill radius is gone while the boom remains; the boom,
		// set to vanish after 2 s, is gone once 2 s have passed.
		PlayerLoop.Run(0.8f);
		Assert.Equal(new[] { 1, 0 }, new[] { Cuantos("boom"), Cuantos("muerteRadio") });
		PlayerLoop.Run(1.2f);
		Assert.Equal(0, Cuantos("boom"));

		var destellos = Nuevo<generadorDestello>();
		destellos.destello = new GameObject("destello prefab");
		// The static request must produce one flash within a second.
		generadorDestello.generarDestello = true;
		PlayerLoop.Run(1);
		Assert.Equal(1, Cuantos("destello"));
	}

	static void Mantener(string tecla, float segundos)
	{
		Input.SetKey(tecla, true);
		PlayerLoop.Run(segundos);
		Input.SetKey(tecla, false);
	}

	[Fact]
	public void HunterTurnsAndWalksWithKeysOrTiltAndTheCameraPitchesWithinItsLimits()
	{
		var cazador = Nuevo<contenedorCamaraMov>();
		var camara = Nuevo<efectoCamaraCamina>();
		var mira = camara.gameObject.AddComponent<MovCamaraAcelerometro>();
		Mantener("w", 1);
		// W turns 40 degrees in one second; Q turns back, and % 359 lets a result just under 360
		// count as 0.
		Assert.Equal(40, cazador.transform.eulerAngles.y, 0);
		Mantener("q", 1);
		Assert.Equal(0, cazador.transform.eulerAngles.y % 359, 0);
		// Tilting left for 0.5 s turns 20 degrees, from 0 to 340.
		Input.acceleration = new Vector3(-1, 0, 0);
		PlayerLoop.Run(0.5f);
		Assert.Equal(340, cazador.transform.eulerAngles.y, 0);

		Input.acceleration = Vector3.zero;
		// Two seconds of A walk 40 units, so 20 per second, with the camera bobbing in height and
		// pitching to 340; Z walks back to the origin and pitches to 10.
		Mantener("a", 2);
		Assert.Equal(40, cazador.transform.position.magnitude, 0);
		Assert.Equal(1.96f + 0.2f * Mathf.Sin(50), camara.transform.localPosition.y, 2);
		Assert.Equal(340, camara.transform.eulerAngles.x, 0);
		Mantener("z", 2);
		Assert.Equal(0, cazador.transform.position.magnitude, 0);
		Assert.Equal(10, camara.transform.eulerAngles.x, 0);

		// While zoom is set, tilt leaves the pitch alone; once it is cleared, tilt drives the
		// pitch back to 340.
		MovCamaraAcelerometro.zoom = true;
		Input.acceleration = new Vector3(0, 0, 1);
		PlayerLoop.Run(1);
		Assert.Equal(10, camara.transform.eulerAngles.x, 0);
		MovCamaraAcelerometro.zoom = false;
		PlayerLoop.Run(2);
		Assert.Equal(340, camara.transform.eulerAngles.x, 0);
	}

	[Fact]
	public void MouseOrbitTurnsClampsPitchAndZoomsUpToItsLimit()
	{
		var orbita = Nuevo<MouseOrbit>();
		orbita.target = new GameObject("objetivo").transform;
		PlayerLoop.Step();
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", -10);
		Input.SetAxis("Mouse ScrollWheel", -0.1f);
		PlayerLoop.Run(1);
		// Mouse X of 1 over 60 frames gives 300 degrees of yaw, 5 per frame; Mouse Y of -10 is
		// held at a pitch of 80.
		Assert.Equal(60 * 5 % 360, orbita.transform.eulerAngles.y, 0);
		Assert.Equal(80, orbita.transform.eulerAngles.x, 0);
		Assert.True(orbita.distance > 10);
		Assert.Equal(System.Math.Sqrt(4 + orbita.distance * orbita.distance), orbita.transform.position.magnitude, 1);
		// A distance set above the limit is brought back to 50 on the next frame.
		orbita.distance = 60;
		PlayerLoop.Step();
		Assert.Equal(50, orbita.distance);
	}

	[Fact]
	public void SmoothFollowEasesXAndYOnlyAndTheLightSwingsBetweenItsColours()
	{
		var seguidor = Nuevo<SmoothFollow2D>(z: -10);
		seguidor.target = new GameObject("objetivo").transform;
		seguidor.target.position = new Vector3(10, 5, 7);
		PlayerLoop.Step();
		PlayerLoop.Step();
		// After two frames the follower is only part of the way to x = 10; after 3 s it sits on
		// the target in x and y but keeps its own z of -10.
		Assert.InRange(seguidor.transform.position.x, 0.1f, 9);
		PlayerLoop.Run(3);
		Assert.Equal(new Vector3(10, 5, -10).ToString(), seguidor.transform.position.ToString());

		PlayerLoop.Reset();
		var luz = Nuevo<luz>();
		luz.gameObject.AddComponent<Light>();
		// The light is halfway between red and blue at 0.5 s, fully blue at 1 s and back to red at
		// 2 s.
		PlayerLoop.Run(0.5f);
		Assert.Equal(new[] { 0.5f, 0.5f }, new[] { luz.light.color.r, luz.light.color.b }.Select(c => (float)System.Math.Round(c, 2)));
		PlayerLoop.Run(0.5f);
		Assert.Equal(Color.blue.b, luz.light.color.b, 2);
		PlayerLoop.Run(1);
		Assert.Equal(Color.red.r, luz.light.color.r, 2);
	}
}

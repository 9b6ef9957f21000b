/*
 * Exercises the deer hunt: grazing, fleeing, shooting, kill rewards, hit zones, spawn points and
 * aiming. Each test builds its objects with the Escena helpers, advances frames through PlayerLoop
 * and reads results from the static vidasYpuntos fields and from objects counted by name. Ciervo
 * is the shared setup: it can place four grazing zones, then creates the deer and steps one frame.
 * Triggers are simulated with Tocar, which names only the tag of the other collider.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CazaTests : Escena
{
	/// <summary>
	/// Four grazing spots, each 100 units from the origin along one axis direction; the index
	/// matches the zonaPastoreo component Ciervo places there, so pastos[zona] is the spot a deer
	/// scared in zone 1 to 3 is expected to run toward.
	/// </summary>
	static Vector3[] pastos = { new Vector3(100, 0, 0), new Vector3(0, 0, 100), new Vector3(-100, 0, 0), new Vector3(0, 0, -100) };

	static CiervoAnimaciones Ciervo(bool conPastos = true)
	{
		if (conPastos)
		{
			Nuevo<zonaPastoreo>().transform.position = pastos[0];
			Nuevo<zonaPastoreo1>().transform.position = pastos[1];
			Nuevo<zonaPastoreo2>().transform.position = pastos[2];
			Nuevo<zonaPastoreo3>().transform.position = pastos[3];
		}
		var ciervo = Nuevo<CiervoAnimaciones>();
		ciervo.gameObject.AddComponent<Animation>();
		ciervo.sangre = new GameObject("sangre prefab");
		ciervo.soyCiervoZona1 = true;
		// One frame lets the new components run before the test touches them; the first assert in
		// the next test already expects idle1 to be playing.
		PlayerLoop.Step();
		return ciervo;
	}

	[Fact]
	public void ACloseHunterScaresTheDeerToItsNextGrazingSpotAndCostsAbilityByZone()
	{
		var ciervo = Ciervo();
		Assert.True(ciervo.animation.IsPlaying("idle1"));
		// Each pair is a zone and its expected ability loss; with habilidad reset to 20 every
		// pass, the expected values are 18, 17 and 14.
		foreach (var (zona, perdida) in new[] { (1, 2), (2, 3), (3, 6) })
		{
			PlayerPrefs.SetInt("zonaElegida", zona);
			vidasYpuntos.habilidad = 20;
			Tocar(ciervo, "OnTriggerEnter", "JugadorCerca");
			PlayerLoop.Run(0.4f);
			// By 0.4 s the flag raised by the close trigger is already back to false, while the
			// ability loss is only checked once 0.6 s have passed.
			Assert.False(ciervo.vioJugadorCerca);
			PlayerLoop.Run(0.2f);
			Assert.Equal("Ability Lost", vidasYpuntos.mensaje);
			Assert.Equal(20 - perdida, vidasYpuntos.habilidad);
			Vector3 antes = ciervo.transform.position;
			PlayerLoop.Run(1);
			Assert.True(ciervo.animation.IsPlaying("run"));
			// One second of running covers 20 units; the next assert shows they were straight
			// toward pastos[zona], since the distance to it shrank by exactly 20 at one-decimal
			// precision.
			Assert.Equal(20, (ciervo.transform.position - antes).magnitude, 1);
			Assert.Equal((pastos[zona] - antes).magnitude - 20, (pastos[zona] - ciervo.transform.position).magnitude, 1);
			// Reaching the grazing trigger must bring back idle1, so the next pass starts from the
			// same state.
			Tocar(ciervo, "OnTriggerEnter", "zonaPastoreo");
			PlayerLoop.Step();
			Assert.True(ciervo.animation.IsPlaying("idle1"));
		}
	}

	[Fact]
	public void StayingFarDrainsTheFleeTimerAtATenthOfGameTime()
	{
		// With the timer at 1, 9.8 s of stays at 60 steps per second leave the deer calm and 0.4 s
		// more, 10.2 s in all, make it flee; the second pair continues on the same deer, so the
		// step counts add up.
		vidasYpuntos.tiempoCiervoEscapa = 1;
		var ciervo = Ciervo();
		foreach (var (segundos, huye) in new[] { (9.8f, false), (0.4f, true) })
		{
			for (int i = 0; i < segundos * 60; i++)
			{
				Tocar(ciervo, "OnTriggerStay", "JugadorLejos");
				PlayerLoop.Step();
			}
			Assert.Equal(huye, ciervo.vioJugadorCerca);
		}
	}

	[Fact]
	public void AShotTakesItsBulletAndFiresLaterAndAHitKillsTheDeerOnceAndBringsANewOne()
	{
		PlayerPrefs.SetInt("zonaElegida", 1);
		vidasYpuntos.balas = 2;
		var sonido = Nuevo<sonidoCamara>();
		sonido.disparo = new AudioClip();
		var audio = sonido.gameObject.AddComponent<AudioSource>();
		var arma = Nuevo<disparadorCazador>();
		arma.bala = new GameObject("bala prefab");
		arma.fuego = new GameObject("fuego prefab");
		var generador = Nuevo<generadorDeCiervos>();
		generador.ciervo = Prefab<Animation>().gameObject;
		var ciervo = Ciervo(false);

		for (int tiro = 1; tiro <= 3; tiro++)
		{
			disparadorCazador.disparar = true;
			PlayerLoop.Run(1.1f);
			// After 1.1 s this shot's bullet is already taken from stock but only earlier shots'
			// bullets exist. For shot 3, stock is max(2-3,0) = 0 and two bullets remain from
			// before.
			Assert.Equal(new[] { System.Math.Max(2 - tiro, 0), tiro - 1 }, new[] { vidasYpuntos.balas, Cuantos("bala") });
			PlayerLoop.Run(0.2f);
			// By 1.3 s the bullet, the fff object and the sound exist at most twice, so the third
			// shot, fired with an empty stock, spawns nothing.
			Assert.Equal(new[] { System.Math.Min(tiro, 2), System.Math.Min(tiro, 2), System.Math.Min(tiro, 2) }, new[] { Cuantos("bala"), Cuantos("fff"), audio.played.Count });
			if (tiro > 1) continue;

			Assert.False(CiervoAnimaciones.dispararon);
			Tocar(ciervo, "OnTriggerEnter", "balaJugador");
			// Hitting the deer twice must count as a single kill: zone 1 gives 3 ability, one
			// blood object and one new object named ciervo.
			Tocar(ciervo, "OnTriggerEnter", "balaJugador");
			PlayerLoop.Run(0.5f);
			Assert.True(ciervo.animation.IsPlaying("death"));
			Assert.Equal(new[] { 1, 3, 1, 1 }, new[] { vidasYpuntos.ciervosMuertos, vidasYpuntos.habilidad, Cuantos("sangre"), Cuantos("ciervo") });
			Assert.StartsWith("Ability WON!", vidasYpuntos.mensaje);
		}
	}

	[Fact]
	public void KillRewardsAndHitZonesDependOnTheirFlags()
	{
		// Zone 2 rewards 6 and zone 3 rewards 15; each pass builds a fresh deer without grazing
		// spots and resets habilidad to 0.
		foreach (var (zona, premio) in new[] { (2, 6), (3, 15) })
		{
			PlayerPrefs.SetInt("zonaElegida", zona);
			vidasYpuntos.habilidad = 0;
			Tocar(Ciervo(false), "OnTriggerEnter", "balaJugador");
			Assert.Equal(premio, vidasYpuntos.habilidad);
		}

		var impactos = new[] { Nuevo<detecorZonaImpacto>(), Nuevo<detecorZonaImpacto>(), Nuevo<detecorZonaImpacto>() };
		impactos[0].soyimpactoExelente = impactos[1].soyimpactoMedio = impactos[2].soyimpactoMalo = true;
		// The blood count is taken as a baseline because the kills above can already have made
		// blood.
		int sangre = Cuantos("sangre");
		foreach (var impacto in impactos)
		{
			impacto.sangre = new GameObject("sangre prefab");
			Tocar(impacto, "OnTriggerEnter", "balaJugador");
		}
		Assert.Equal(new[] { true, true, true }, new[] { vidasYpuntos.huboTiroExcelente, vidasYpuntos.huboTiroMedio, vidasYpuntos.huboTiroMalo });
		Assert.Equal(sangre + 3, Cuantos("sangre"));
	}

	[Fact]
	public void TheHunterStartsAtARandomSpawnPointItsTriggersFitTheZoneAndItAimsAtTheDeer()
	{
		// The three expected spawn points; the assert below maps valorAleaotrio onto them in
		// thirds, at 0.33 and 0.66, and compares strings so positions match at one decimal.
		var puntos = new[] { new Vector3(0, 0, 0), new Vector3(-390, 0, 314), new Vector3(-52, 0, 338) };
		var cazadores = Enumerable.Range(0, 30).Select(_ => Nuevo<aparecedorDeJugadorAleatorio>()).ToList();
		PlayerLoop.Step();
		foreach (var c in cazadores)
			Assert.Equal(puntos[c.valorAleaotrio < 0.33f ? 0 : c.valorAleaotrio < 0.66f ? 1 : 2].ToString(), c.transform.position.ToString());
		Assert.Equal(3, cazadores.Select(c => c.transform.position.ToString()).Distinct().Count());

		var cerca = Nuevo<escaladorDeColisionadores>();
		var lejos = Nuevo<escaladorDeColisionadores>();
		cerca.soyJugadorCerca = lejos.soyJugadorLejos = true;
		PlayerLoop.Step();
		// With no zone saved, the near collider keeps unit scale.
		Assert.Equal(new Vector3(1, 1, 1).ToString(), cerca.transform.localScale.ToString());
		// After zone 3 is saved, both colliders are re-scaled on the next frame: same width and
		// height, with a different depth and forward offset for near and far.
		PlayerPrefs.SetInt("zonaElegida", 3);
		PlayerLoop.Step();
		Assert.Equal("(42.0, 14.0, 80.0) (0.0, 0.0, 40.0)", cerca.transform.localScale + " " + cerca.transform.localPosition);
		Assert.Equal("(42.0, 14.0, 100.0) (0.0, 0.0, 65.0)", lejos.transform.localScale + " " + lejos.transform.localPosition);

		var ciervo = Ciervo(false);
		ciervo.transform.position = new Vector3(10, 0, 0);
		var mira = Nuevo<apuntaAciervo>();
		PlayerLoop.Step();
		// A deer at +x from the aimer at the origin gives a yaw of 90 degrees.
		Assert.Equal(90, mira.transform.eulerAngles.y, 1);
	}
}

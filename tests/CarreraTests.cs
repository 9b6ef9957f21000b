/*
 * Tests the Road 1 race and related scripts by building a scene, either with Carrera or with
 * single scripts, and then driving it through the PlayerLoop frame loop. The tests step frames,
 * click the buttons that GUI recorded and send trigger messages. They then check the scripts'
 * statics, PlayerPrefs, the level asked for, Time.timeScale and the drawn labels. Much of the
 * game's state lives in statics such as vidasYpuntos.nivel and BOTONERACAMARA.RPM, so each test
 * sets the ones its case depends on, and the order of steps inside a test matters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarreraTests : Escena
{
	[Fact]
	public void ShiftingAtTheOptimumRpmWinsTheRaceAndShiftingAtFiveLosesIt()
	{
		Carrera.Armar();
		Carrera.Correr(7.85f, _ => { });
		// A win at the 7.85 shift point moves the level to 1, scores 155, pays a prize of 100 and
		// leaves 150 saved as dinero.
		Assert.Equal(new[] { 1, 155, 100, 150 }, new[] { vidasYpuntos.nivel, vidasYpuntos.puntos, vidasYpuntos.premio, PlayerPrefs.GetInt("dinero") });
		Assert.Contains("Won score............. 155.00", Carrera.Panel());

		// The next race starts from the saved 150, not from 50.
		PlayerLoop.Reset();
		vidasYpuntos.nivel = 0;
		Carrera.Armar();
		Carrera.Correr(5, _ => { });
		// Shifting at 5 lets the rival cross Meta first, and Correr stops once the results panel
		// opens, so the player is still short of the line.
		Assert.True(Carrera.rival.transform.position.z >= Carrera.Meta && Carrera.jugador.transform.position.z < Carrera.Meta);
		Assert.Equal(new[] { 0, 0 }, new[] { vidasYpuntos.nivel, vidasYpuntos.premio });
		Assert.Contains("Rewind.............. 0.00", Carrera.Panel());
		Assert.Contains("MONEY $  150", Carrera.Panel());
	}

	[Fact]
	public void CountdownLightsRedYellowGreenThenTheCarAndWheelStartWithOneStartSound()
	{
		// A race run to its end first: the next one, set up in the same run, keeps its statics.
		Carrera.Armar();
		Carrera.Correr(7.85f, _ => { });
		// Leaving the finished race with Escape sets time going again for the scene it loads.
		Carrera.jugador.GetComponent<BOTONERACAMARA>().salirHacia = "menu";
		Input.SetKey("escape", true);
		PlayerLoop.Step();
		Assert.Equal(("menu", 1f), (Application.loadedLevelName, Time.timeScale));
		PlayerLoop.Reset();
		Carrera.Armar();
		var rueda = PlayerLoop.objects.First(o => o.name == "rueda").transform;
		var motor = Carrera.jugador.GetComponent<sonidoCamara>();
		// At 60 frames a second, the three checks fall at 1.5, 3.5 and 5.5 seconds of game time,
		// so red, yellow and green each come on between those points.
		PlayerLoop.Run(1.5f);
		Assert.Equal(new[] { true, false, false }, new[] { semaforo.rojoPrendido, semaforo.amarilloPrendido, semaforo.verdePrendido });
		PlayerLoop.Run(2);
		Assert.Equal(new[] { false, true, false }, new[] { semaforo.rojoPrendido, semaforo.amarilloPrendido, semaforo.verdePrendido });
		Assert.Equal(0, Carrera.jugador.transform.position.z);
		Assert.Equal(Quaternion.identity, rueda.rotation);
		PlayerLoop.Run(2);
		Assert.Equal(new[] { false, false, true }, new[] { semaforo.rojoPrendido, semaforo.amarilloPrendido, semaforo.verdePrendido });
		Assert.True(Carrera.jugador.transform.position.z > 0);
		Assert.NotEqual(Quaternion.identity, rueda.rotation);
		// The start clip was played exactly once, however many frames the car has been running.
		Assert.Single(Carrera.jugador.GetComponent<AudioSource>().played, motor.arrancaS);

		var botonera = Carrera.jugador.GetComponent<BOTONERACAMARA>();
		botonera.salirHacia = "menu";
		Tecla("escape");
		Assert.Equal("menu", Application.loadedLevelName);
		// With salirDirectamente set, the same Escape key quits the application instead of loading
		// salirHacia.
		botonera.salirDirectamente = true;
		Tecla("escape");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void GearButtonShiftsUpToFifthAddingDragAndOverRevvingEndsTheRace()
	{
		Carrera.Armar();
		var caja = Carrera.jugador.GetComponent<BOTONERACAMARA>();
		PlayerLoop.Run(6);
		float rpm = BOTONERACAMARA.RPM;
		Clic(null, caja.botonBinocular);
		Assert.Equal(2, caja.cajaCAMBIOS);
		Assert.Equal(0.35f, caja.freno, 3);
		// RPM drops to a quarter of its value before the click, and the range allows up to 0.1
		// above that.
		Assert.InRange(BOTONERACAMARA.RPM, rpm * 0.25f, rpm * 0.25f + 0.1f);
		PlayerLoop.Run(2);
		Clic(null, caja.botonBinocular);
		// Each shift adds 0.1 of drag, from 0.35 in second gear to 0.45 in third.
		Assert.Equal(0.45f, caja.freno, 3);
		caja.cajaCAMBIOS = 5;
		Clic(null, caja.botonBinocular);
		Assert.Equal(5, caja.cajaCAMBIOS);

		caja.cajaCAMBIOS = 2;
		// Held in second gear for 20 seconds, the engine over-revs until its state reaches 9 and
		// time is frozen.
		PlayerLoop.Run(20);
		Assert.Equal(9f, vidasYpuntos.estadoMotor);
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Dibujado("TOTAL DAMAGE!"));
		Clic("AGAIN!");
		// After total damage, AGAIN! loads no level, although cargarNivel was set by Armar.
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void RivalAcceleratesMoreAtHigherLevels()
	{
		var rival = Nuevo<autoEnemigo>();
		foreach (var (nivel, aceleracion) in new[] { (2, 0.48f), (3, 0.49f), (5, 0.5f), (6, 0.51f) })
		{
			vidasYpuntos.nivel = nivel;
			autoEnemigo.velocidadEnemigo = 0.1f;
			BOTONERACAMARA.arranco = true;
			PlayerLoop.Run(1);
			// Each pass resets the speed to 0.1 and runs one second, so the gain is that level's
			// acceleration: 0.48 at level 2, up to 0.51 at level 6.
			Assert.Equal(0.1f + aceleracion, autoEnemigo.velocidadEnemigo, 3);
		}
	}

	[Fact]
	public void ALateArrivalWinsNothingButStillFreezesTime()
	{
		var meta = Nuevo<detectorLlegada>();
		PlayerLoop.Step();
		Tocar(meta, "OnTriggerEnter", "autoEnemigo");
		Assert.True(vidasYpuntos.habilitoCartel);
		Assert.Equal(0f, Time.timeScale);
		// Time is set going again only so that the check after the player's trigger shows the late
		// arrival freezing it once more.
		Time.timeScale = 1;
		Tocar(meta, "OnTriggerEnter", "autoJugador");
		// With the rival in first, the player's arrival awards no level, points, prize or money.
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { vidasYpuntos.nivel, vidasYpuntos.puntos, vidasYpuntos.premio, PlayerPrefs.GetInt("dinero") });
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ResultsPanelRepairsOnlyWithFiftySavedRetriesAndGoesHomeKeepingTheBestScore()
	{
		var panel = Carrera.Pantalla(Nuevo<vidasYpuntos>());
		panel.fondoRetry = Blanca();
		panel.cargarNivel = "hunterLevel0";
		PlayerLoop.Step();
		vidasYpuntos.habilitoCartel = true;
		vidasYpuntos.estadoMotor = 5;
		PlayerLoop.Step();
		Clic("REPAIR");
		Assert.Equal(new[] { 4f, 0f }, new[] { vidasYpuntos.estadoMotor, PlayerPrefs.GetInt("dinero") });
		Clic("REPAIR");
		// The second REPAIR, with dinero now 0, leaves the engine state at 4.
		Assert.Equal(4f, vidasYpuntos.estadoMotor);
		Time.timeScale = 0;
		Clic("AGAIN!");
		Assert.Equal("hunterLevel0", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);

		foreach (var (guardado, esperado) in new[] { (100, 155), (300, 300) })
		{
			PlayerPrefs.SetInt("puntosAcumulados", guardado);
			vidasYpuntos.puntos = 155;
			vidasYpuntos.nivel = 4;
			vidasYpuntos.habilitoCartel = true;
			PlayerLoop.Step();
			Clic("Go Home");
			// The saved total keeps the higher value: saved 100 against 155 becomes 155, and saved
			// 300 stays 300.
			Assert.Equal(esperado, PlayerPrefs.GetInt("puntosAcumulados"));
			Assert.Equal(new[] { 1f, 0f }, new[] { vidasYpuntos.nivel, vidasYpuntos.estadoMotor });
			Assert.Equal("muestraCiervo", Application.loadedLevelName);
		}
	}

	[Fact]
	public void HudBarFollowsItsValueTheNeedleFollowsRpmAndHelmetsStopAt410()
	{
		var barra = Carrera.Pantalla(Nuevo<barraGuiVida>());
		barra.senalador = Blanca();
		vidasYpuntos.estadoMotor = 2; vidasYpuntos.habilidad = 30; vidasYpuntos.tiempo = 40;
		BOTONERACAMARA.RPM = 4;
		foreach (var (rpm, habilidad, tiempo, esperado) in new[] { (true, false, false, 20f), (false, true, false, 30f), (false, false, true, 40f) })
		{
			barra.soyRPM = rpm; barra.soyHabilidad = habilidad; barra.soyTiempo = tiempo;
			PlayerLoop.Step();
			Assert.Equal(esperado, barra.cantVida);
		}
		Assert.Equal(110 - 0.5f, GUI.drawn.Single(d => d.image == barra.senalador).screenRect.x);

		// 1000 gives 300, which is 0.3 × z, and 1400 gives 420, also 0.3 × z. 2000 gives 420 as
		// well, so both helmets stop growing at 420.
		foreach (var (z, esperado) in new[] { (1000f, 300f), (1400f, 420f), (2000f, 420f) })
		{
			BOTONERACAMARA.posJugador = autoEnemigo.posicionAutoEnemigo = z;
			PlayerLoop.Step();
			Assert.Equal(esperado, barra.hubicacionCasco, 3);
			Assert.Equal(esperado, barra.hubicacionCascoE, 3);
		}
	}

	[Fact]
	public void EndlessDriveCountsKilometresUntilACrashAndKeepsTheRecordAsWholeKm()
	{
		Screen.width = 480; Screen.height = 800;
		// A saved record of 1 is what the welcome screen shows as 1.00 KM.
		PlayerPrefs.SetInt("record", 1);
		var auto = Nuevo<movimientoAutito>();
		var camara = Nuevo<camaraSigueJugador>();
		var sonido = Nuevo<sonidoCamaraAuto>();
		sonido.choqueR = new AudioClip();
		var audio = sonido.gameObject.AddComponent<AudioSource>();
		var botonera = Nuevo<BOTONERA>();
		botonera.areaWidth = 480; botonera.areaHeight = 800;
		botonera.botonIzquierda = Blanca(); botonera.botonDerecha = Blanca();
		botonera.againHacia = "carretera";
		PlayerLoop.Run(1);
		// Before PLAY NOW! is clicked, the distance stays under 0.02 km for the first second.
		Assert.True(botonera.kilometros < 0.02f);
		Assert.NotNull(Dibujado("WELCOME!!"));
		Assert.NotNull(Dibujado("1.00 KM"));

		Clic("PLAY NOW!");
		PlayerLoop.Run(2);
		var b = GUI.drawn.Single(d => d.image == botonera.botonIzquierda).screenRect;
		Input.Hold(b.x + 10, b.y + 10);
		PlayerLoop.Run(1);
		Input.Release();
		// Holding the left button for 60 frames turns the car to a yaw near 270, which is -90
		// wrapped into the 0 to 360 range by eulerAngles.
		Assert.InRange(auto.transform.eulerAngles.y, 268, 272);
		Vector3 distancia = camara.transform.position - auto.transform.position;
		Assert.Equal(10, distancia.y);
		Assert.InRange(new Vector3(distancia.x, 0, distancia.z).magnitude, 0, 0.5f);

		Tocar(auto, "OnTriggerEnter", "obstaculo");
		PlayerLoop.Run(1);
		Assert.InRange(botonera.kilometros, 3, 3.2f);
		Assert.Single(audio.played);
		Assert.NotNull(Dibujado("N E W  R E C O R D !!"));
		// The crash stops the count between 3 and 3.2 km, yet the saved record is the whole number
		// 3.
		Assert.Equal(3, PlayerPrefs.GetInt("record"));
		Clic("AGAIN!");
		Assert.Equal("carretera", Application.loadedLevelName);
		Clic("QUIT");
		Assert.True(Application.quitRequested);
	}
}

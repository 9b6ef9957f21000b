/*
 * Exercises the menu screens: intro, zone choice, garage, armory, the hunter values panel and the
 * end screen. Each screen is built through Carrera.Pantalla with blank textures and fixed sizes,
 * and is driven by Clic and Tecla, which act on what the last frame drew. Results are read from
 * Application.loadedLevelName, Application.quitRequested and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Escena
{
	static MenuOngui Menu()
	{
		var menu = Carrera.Pantalla(Nuevo<MenuOngui>());
		menu.fondoMadera = menu.fondoMenu = Blanca();
		menu.imagenPresentacion = new Texture2D(800, 480);
		menu.anchoBoton = 200; menu.altoBoton = 80;
		menu.nivelToRetry = "garage"; menu.salirHacia = "creditos";
		// One frame fills GUI.drawn, which Clic and Dibujado search.
		PlayerLoop.Step();
		return menu;
	}

	[Fact]
	public void MainMenuShowsTheIntroForTenSecondsThenSlidesInGarageAndQuit()
	{
		var menu = Menu();
		// At 9.5 s the intro is still up and the garage button is drawn off screen to the left; by
		// 11 s the intro is over and the buttons can be clicked.
		PlayerLoop.Run(9.5f);
		Assert.True(menu.presentar);
		Assert.True(Dibujado("G A R A G E").screenRect.x < -100);
		PlayerLoop.Run(1.5f);
		Assert.False(menu.presentar);
		Clic("G A R A G E");
		Assert.Equal("garage", Application.loadedLevelName);
		Clic("Q U I T");
		Assert.Equal("creditos", Application.loadedLevelName);
		// With salirDirectamente set, Quit asks to quit instead of loading salirHacia.
		menu.salirDirectamente = true;
		Clic("Q U I T");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void TappingTheIntroEndsItAndEscapeQuits()
	{
		var menu = Menu();
		// Clicking the intro image ends it without loading any level.
		Clic(null, menu.imagenPresentacion);
		Assert.False(menu.presentar);
		Assert.Null(Application.loadedLevelName);
		Tecla("escape");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ZoneMenuSavesTheChosenZoneAndLoadsItsLevelOrLeaves()
	{
		var zonas = Carrera.Pantalla(Nuevo<MenuDeNiveles>());
		zonas.fondoMenu = zonas.fondoOscuro = zonas.ciervo = zonas.ciervo2 = Blanca();
		zonas.imagenNivel1 = Blanca(); zonas.imagenNivel2 = Blanca(); zonas.imagenNivel3 = Blanca();
		zonas.hubicacionHboton1 = 600; zonas.hubicacionVboton1 = 280;
		zonas.hubicacionHboton2 = 260; zonas.hubicacionVboton2 = 300;
		zonas.hubicacionHboton3 = 100; zonas.hubicacionVboton3 = 150;
		zonas.anchoBoton = 200; zonas.altoBoton = 80;
		zonas.irAnivel1 = "zona1"; zonas.irAnivel2 = "zona2"; zonas.irAnivel3 = "zona3"; zonas.salirHacia = "garage";
		PlayerLoop.Step();
		Assert.Null(Dibujado("loading..."));
		// Each zone image, once clicked, must save the zone number under zonaElegida and load the
		// matching level name.
		foreach (var (imagen, zona) in new[] { (zonas.imagenNivel1, 1), (zonas.imagenNivel2, 2), (zonas.imagenNivel3, 3) })
		{
			Clic(null, imagen);
			Assert.Equal(zona, PlayerPrefs.GetInt("zonaElegida"));
			Assert.Equal("zona" + zona, Application.loadedLevelName);
		}
		PlayerLoop.Step();
		// The loading text is drawn only once a zone has been chosen, on the following frame.
		Assert.NotNull(Dibujado("loading... please wait"));
		Clic(">>");
		Assert.Equal("garage", Application.loadedLevelName);
		// The level name is cleared so that the escape key has to load garage again for the next
		// assert to pass.
		Application.loadedLevelName = null;
		Tecla("escape");
		Assert.Equal("garage", Application.loadedLevelName);
		zonas.salirDirectamente = true;
		Tecla("escape");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void GarageShowsMoneyAndTheCarAndLoadsEachRoad()
	{
		PlayerPrefs.SetInt("dinero", 150);
		var garage = Carrera.Pantalla(Nuevo<OnguiMuestraCiervo>());
		garage.volverA = "menu";
		PlayerLoop.Step();
		// Money is read from the saved dinero value and drawn with two spaces after the dollar
		// sign.
		Assert.NotNull(Dibujado("MONEY $  150"));
		Assert.NotNull(Dibujado("7.850"));
		// The three road buttons load hunterLevel0 to hunterLevel2, and Back loads volverA.
		foreach (var (boton, nivel) in new[] { ("R O A D  1", "hunterLevel0"), ("R O A D  2", "hunterLevel1"), ("R O A D  3", "hunterLevel2"), ("Back", "menu") })
		{
			Clic(boton);
			Assert.Equal(nivel, Application.loadedLevelName);
		}
	}

	[Fact]
	public void ArmoryOffersWhatIsAffordableAndNotBoughtAndSellsItOnce()
	{
		PlayerPrefs.SetInt("dinero", 1000);
		var sonido = Nuevo<sonidoCamara>();
		sonido.disparo = new AudioClip();
		var audio = sonido.gameObject.AddComponent<AudioSource>();
		var armeria = Carrera.Pantalla(Nuevo<ArmeriaONGUI>());
		armeria.fondoArmeria = armeria.fondoTransparente = Blanca();
		armeria.botonBotas = Blanca(); armeria.botonBinocular = Blanca(); armeria.botonChaleco = Blanca(); armeria.botonMira = Blanca(); armeria.botonLaser = Blanca();
		armeria.costoBotas = 100; armeria.costoBinoculares = 150; armeria.costoChaleco = 200; armeria.costoMira = 250; armeria.costoLaser = 300;
		armeria.volverA = "garage";
		PlayerLoop.Step();
		int dinero = 1000, equipo = 0;
		foreach (var (boton, comprado, precio, suma) in new[] { (armeria.botonBotas, "Botacomprado", 100, 100), (armeria.botonBinocular, "BinocularComprado", 150, 100),
			(armeria.botonChaleco, "ChalecoComprado", 200, 100), (armeria.botonMira, "MiraComprado", 250, 150), (armeria.botonLaser, "LaserComprado", 300, 150) })
		{
			// An item not yet bought is offered at y 45; buying it saves 10 under its flag,
			// subtracts its price and adds 100 or 150 to equipamiento. On the next frame it is
			// drawn at y 275, and a second click leaves the money unchanged.
			Assert.Equal(45, GUI.drawn.Last(d => d.image == boton).screenRect.y, 0);
			Clic(null, boton);
			Assert.Equal(new[] { 10, dinero -= precio, equipo += suma }, new[] { PlayerPrefs.GetInt(comprado), PlayerPrefs.GetInt("dinero"), PlayerPrefs.GetInt("equipamiento") });
			PlayerLoop.Step();
			Assert.Equal(275, GUI.drawn.Last(d => d.image == boton).screenRect.y, 0);
			Clic(null, boton);
			Assert.Equal(dinero, PlayerPrefs.GetInt("dinero"));
		}
		// One sound for each purchase: 1000 drops by 100, 150, 200, 250 and 300 to 0, while
		// equipamiento reaches 600.
		Assert.Equal(5, audio.played.Count);

		// The last 300 bought the laser at 300; one short, it is not offered.
		PlayerPrefs.SetInt("LaserComprado", 0);
		PlayerPrefs.SetInt("dinero", 299);
		PlayerLoop.Step();
		// The laser is unbought again, but with 299 it must not be drawn as a button.
		Assert.DoesNotContain(GUI.drawn, d => d.image == armeria.botonLaser && d.kind == "Button");
		Clic(">>");
		Assert.Equal("garage", Application.loadedLevelName);
	}

	[Fact]
	public void HunterValuesPanelShowsTheSavedValuesOnlyWhileShown()
	{
		PlayerPrefs.SetInt("habilidad", 40); PlayerPrefs.SetInt("experiencia", 10); PlayerPrefs.SetInt("equipamiento", 100); PlayerPrefs.SetInt("dinero", 70);
		var panel = Carrera.Pantalla(Nuevo<barraTripleValores>());
		panel.TexturaCarga1 = Blanca();
		panel.anchoBarra = 30;
		PlayerLoop.Step();
		// Nothing is drawn until the static mostrarBarra is set.
		Assert.Empty(GUI.drawn);
		barraTripleValores.mostrarBarra = true;
		PlayerLoop.Step();
		var anchos = GUI.drawn.Where(d => d.image == panel.TexturaCarga1).Select(d => d.screenRect.width);
		// The three bar widths are compared exactly, as 0.33 times 150, 135 and 225 for the saved
		// values.
		Assert.Equal(new[] { 150 * 0.33f, 135 * 0.33f, 225 * 0.33f }, anchos.ToArray());
		Assert.NotNull(Dibujado("Money: $ 70"));
	}

	[Fact]
	public void EndScreenWaitsItsSecondsThenReturnsOrQuits()
	{
		var fin = Carrera.Pantalla(Nuevo<Gui>());
		fin.tanksTexture = Blanca();
		fin.aparecerEnSegundos = 3;
		fin.conReturnIrA = "menu";
		// With aparecerEnSegundos at 3, the buttons are absent at 2.5 s and clickable at 3.5 s.
		PlayerLoop.Run(2.5f);
		Assert.Null(Dibujado("Return!"));
		PlayerLoop.Run(1);
		Clic("Return!");
		Assert.Equal("menu", Application.loadedLevelName);
		Clic("Quit");
		Assert.True(Application.quitRequested);
	}
}

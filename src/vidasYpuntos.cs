/*
 * Keeps shared game state in static fields and draws the level HUD and an end-of-run panel. Update
 * clamps estadoMotor to 0..9. At 9 it freezes time, stops both vehicles and raises habilitoCartel.
 * OnGUI then shows the final values with buttons to retry, to pay 50 of the saved money for a
 * repair, or to return home while storing a best score. Money and best score live in PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class vidasYpuntos : MonoBehaviour
{
	public GUISkin menuSkin;

	public float areaWidth;

	public float areaHeight;

	public Texture fondoRetry;

	public Texture sangrePantalla;

	[NonSerialized]
	public static int puntos;

	[NonSerialized]
	public static int vidas;
	[NonSerialized]
	public static int agua;
	[NonSerialized]
	public static int balas;
	[NonSerialized]
	public static int dinero;
	[NonSerialized]
	public static int ciervosMuertos;

	public string dificultad;

	public Texture comoJugar;

	public Texture dondePegarBala;

	[NonSerialized]
	public static bool huboTiroExcelente;

	[NonSerialized]
	public static bool huboTiroMedio;

	[NonSerialized]
	public static bool huboTiroMalo;
	[NonSerialized]
	public static bool activarSalida;
	[NonSerialized]
	public static bool meDieron;

	public bool activarFin;

	public int experienciador;

	public GameObject sangre;
	[NonSerialized]
	public static int nivel;

	public int recompensa;

	public int recordPrevio;

	public float contador;

	public int experiencia;
	public float segundero;
	[NonSerialized]
	public static float tiempo;
	[NonSerialized]
	public static int habilidad;
	public bool perdio;

	public bool activarRetry;

	public bool mostrarSangre;

	public bool unaVez;

	public string nivelToRetry;
	public string salirHacia;
	public float hubVertText;
	public Texture botas;
	public string cargarNivel;
	[NonSerialized]
	public static float estadoMotor;
	[NonSerialized]
	public static int premio;
	[NonSerialized]
	public static bool habilitoCartel;
	[NonSerialized]
	public static string mensaje;
	public float contadorMensaje;
	public bool mostrarMensaje;
	[NonSerialized]
	public static bool prenderContadorMens;
	[NonSerialized]
	public static float tiempoCiervoEscapa;
	[NonSerialized]
	public static int costoBalas;
	[NonSerialized]
	public static int sumaPuntos;
	public bool mostrarComoJugar;
	public bool mostrarDondePegar;
	public virtual void Start()
	{
		// Restores normal speed, since Update may have left the time scale at 0.
		Time.timeScale = 1f;
		habilitoCartel = false;
		// While the saved balance is 50 or less, it is set to 50 at every scene start.
		if (PlayerPrefs.GetInt("dinero") <= 50)
		{
			PlayerPrefs.SetInt("dinero",50);
			
		}
	
	}

	public virtual void OnGUI()
	{
		// The GUI is laid out for 800x480 and scaled. On 1600x960 scaleX is 2, so a label at x 320
		// draws at pixel 640.
		float scaleX = Screen.width / 800f;
		float scaleY = Screen.height / 480f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
		GUI.skin = menuSkin;
		// Both offsets come out just below zero, such as -0.5 and -0.05 at scale 1, which nudges
		// the area slightly up and left.
		float left = Screen.width * 0f - scaleX * 0.5f;
		float top = Screen.height * 0f - 0.05f * scaleY;
		GUILayout.BeginArea(new Rect(left, top, areaWidth, areaHeight));
		GUI.color = Color.red;
		GUI.Label(new Rect(320f, 10f, 400f, 100f), "        LEVEL: " + nivel);
		GUI.color = Color.yellow;
		
		// Update raises habilitoCartel when estadoMotor reaches 9.
		if (habilitoCartel)
		{
			// The background is sized from its texture, 3 times as wide and 2.2 times as tall.
			GUI.DrawTexture(new Rect(300f, 35f, fondoRetry.width * 3f, fondoRetry.height * 2.2f), fondoRetry);
			GUI.Label(new Rect(300f, 50f, 400f, 100f), "  FINAL VALUES ");
			GUI.color = Color.yellow;
			// A missing PlayerPrefs key reads as 0. ToString("F0") on an int prints it without
			// decimals.
			GUI.Label(new Rect(500f, 50f, 400f, 100f), " MONEY $  " + PlayerPrefs.GetInt ("dinero").ToString("F0"));
			GUI.Label(new Rect(500f, 70f, 400f, 100f), " SCORE >  " + PlayerPrefs.GetInt ("puntosAcumulados").ToString("F0"));
			GUI.color = Color.white;
			GUI.Label(new Rect(300f, 100f, 400f, 100f), "  Engine Damage..............  " + estadoMotor.ToString("F2"));
			GUI.Label(new Rect(300f, 120f, 400f, 100f), "  Max Vel.............. " + BOTONERACAMARA.velocidad.ToString("F2"));
			GUI.Label(new Rect(300f, 140f, 400f, 100f), "  RPM.............. " + BOTONERACAMARA.RPM.ToString("F2"));
			GUI.Label(new Rect(300f, 160f, 400f, 100f), "  Rewind.............. " + premio.ToString("F2"));
			GUI.color = Color.red;
			// Update clamps any value above 9 to exactly 9, so this exact comparison catches full
			// damage.
			if (estadoMotor == 9f)
			{
				GUI.Label(new Rect(300f, 72f, 400f, 100f), " TOTAL DAMAGE! ");
			}

			GUI.Label(new Rect(300f, 180f, 400f, 100f), "  Won score............. " + puntos.ToString("F2"));
			GUI.color = Color.yellow;
			if (estadoMotor == 9f)
			{
				GUI.color = Color.red;
				if (GUI.Button(new Rect(310f, 220f, 120f, 40f), " AGAIN!"))
				{
				}
			}
			else
			{
				GUI.color = Color.yellow;
				if (GUI.Button(new Rect(310f, 220f, 120f, 40f), "AGAIN!"))
				{
					Time.timeScale = 1f;
					Application.LoadLevel(cargarNivel);
				}
			}
			GUI.color = Color.yellow;
			// GUI.Button is evaluated first, so the button is drawn every frame and the money
			// check only decides whether a click pays. With 120 saved, a click leaves 70 and
			// lowers estadoMotor from 9 to 8.
			if (GUI.Button(new Rect(450f, 220f, 200f, 40f), " REPAIR $ 50 $") && PlayerPrefs.GetInt("dinero") >= 50)
			{
				estadoMotor--;
				PlayerPrefs.SetInt("dinero",PlayerPrefs.GetInt("dinero")-50);
			}
			// Saves puntos as the new best only when it beats the stored one. It then resets
			// level, damage, time scale and panel before loading the home scene.
			if (GUI.Button(new Rect(500f, 270f, 160f, 40f), "Go Home.."))
			{
				nivel = 1;
				if(PlayerPrefs.GetInt("puntosAcumulados")<puntos)
					PlayerPrefs.SetInt("puntosAcumulados",puntos);

				estadoMotor = 0;
				Time.timeScale = 1f;
				habilitoCartel = false;
				Application.LoadLevel("muestraCiervo");
			}
		}
		GUILayout.EndArea();
	}

	public virtual void Update()
	{
		// Clamps damage to 0..9. At 9 the game freezes, because a time scale of 0 makes
		// Time.deltaTime 0 for scripts that move by it.
		if (estadoMotor > 9f)
		{
			estadoMotor = 9;
		}
		if (estadoMotor < 0f)
		{
			estadoMotor = 0f;
		}
		if (estadoMotor == 9f)
		{
			Time.timeScale = 0f;
			habilitoCartel = true;
			BOTONERACAMARA.velocidad = 0;
			autoEnemigo.velocidadEnemigo = 0;
		}
	}

	public virtual void Main()
	{
	}

}

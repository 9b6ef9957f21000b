/*
 * Runs the game's screen flow as an immediate-mode GUI with three states. It shows a welcome
 * screen while arrancaJuego is true, a crash screen once the static choco flag is raised
 * (movimientoAutito raises it on hitting an obstacle), and a driving HUD otherwise. Update
 * accumulates distance and displayed speed from frame time, and after a crash stores the
 * whole-number distance under the "record" PlayerPrefs key when it beats the stored value.
 * Time.timeScale is held at zero while the welcome or crash screen is up. The steering buttons
 * only raise static flags that movimientoAutito consumes.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BOTONERA : MonoBehaviour {

	public GUISkin menuSkin;
	public float areaWidth;	
	public float areaHeight;	
	/// <summary>
	/// Static so the car's trigger handler can raise it without a reference; Start clears it
	/// because a static value outlives a scene reload through AGAIN!.
	/// </summary>
	public static bool choco = false;
	public bool llegoChoque;
	public Texture botonDerecha;
	public Texture botonIzquierda;
	public string againHacia;
	public float kilometros;
	public int kilometrosPrevio;
	public int kilometrosViejo;
	public bool primeraVez;
	public float velocidad;
	public bool arrancaJuego;
	

	void Start() {
arrancaJuego = true;		
velocidad = 50;
choco = false;		
// The record is an int, so the best score shown with F2 always ends in .00; a 12.7 km run is saved
// and shown back as 12.00.
kilometrosPrevio = PlayerPrefs.GetInt("record");
	}

		void OnGUI () {

			// Rects are authored for a 480x800 portrait layout and stretched to the real screen;
			// on 1080x1920 scaleX is 2.25 and scaleY is 2.4.
			float scaleX = Screen.width/480f;
float scaleY = Screen.height/800f;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scaleX, scaleY, 1)); 	

		GUI.skin = menuSkin;
	    // Screen.width * 0 is zero, so the area origin is only a small negative offset of half a
	    // scaled unit across and a twentieth down.
	    float px = Screen.width * 0-(scaleX * 0.5f);
	    float py= Screen.height * 0-(scaleY * 0.05f);
		GUILayout.BeginArea (new Rect(px,py, areaWidth, areaHeight));

		if (arrancaJuego == true) {
						// With time frozen, Time.deltaTime is zero, so Update's distance and speed
						// stop growing until PLAY NOW! restores the scale.
						Time.timeScale= 0.0f;
						GUI.Label (new Rect (150, 50, 260, 200), "WELCOME!!");
						GUI.Label (new Rect (150, 150, 260, 200), "BEST SCORE:");
			GUI.Label (new Rect (160, 200, 500, 200), string.Empty+kilometrosPrevio.ToString("F2")+" KM");
						GUI.Label (new Rect (0, 90, 500, 30), "---------------------------------------------------------------------------------------------");
		// RepeatButton reports true on every frame it is held, so the game starts on press rather
		// than on release.
		if(GUI.RepeatButton (new Rect (200, 600, 300, 80),"PLAY NOW! "))
		{
						arrancaJuego = false;
						Time.timeScale=1.0f;
		}
						GUI.Label (new Rect (230, 670, 500, 30), "-------------------");
				}
				
				// The crash screen.
				if (choco == true && arrancaJuego == false) {
			Time.timeScale= 0.0f;
						GUI.Label (new Rect (150, 150, 260, 200), "SCORE:");
						GUI.Label (new Rect (0, 200, 500, 30), "---------------------------------------------------------------------------------------------");

			GUI.Label (new Rect (50, 250, 500, 200), "BEST  " + kilometrosPrevio.ToString("F2")+" KM");
			GUI.Label (new Rect (50, 300, 500, 200), "YOURS  "+kilometros.ToString("F2")+" KM");

			// Compares against the value read in Start, so the message still shows after Update
			// has already written the new record.
			if(kilometros>kilometrosPrevio)
						GUI.Label (new Rect (50, 400, 500, 200), "N E W  R E C O R D !!");


		if(GUI.RepeatButton (new Rect (100, 600, 170, 80),"AGAIN!")) 
		    Application.LoadLevel(againHacia);
			if(GUI.RepeatButton (new Rect (300, 600, 170, 80),"QUIT"))
			Application.Quit(); 
		}

						if (choco == false && arrancaJuego == false) {
						Time.timeScale = 1.0f;

			GUI.Label (new Rect (150, 30, 260, 200), "KM " + kilometros.ToString("F2"));
			GUI.Label (new Rect (70, 90, 500, 200), "SPEED :" + velocidad.ToString("F2")+" kM/h");
						GUI.Label (new Rect (0, 60, 500, 30), "---------------------------------------------------------------------------------------------");

				// The left-textured button sets doblarIzquierda, which the car turns into a -90
				// degree per second yaw.
				if(GUI.RepeatButton (new Rect (100, 690,110, 110), botonIzquierda)) 
						    {
		          		    movimientoAutito.doblarIzquierda = true ;
						    }
						if(GUI.RepeatButton (new Rect (300, 690, 110,110),botonDerecha)){
		           		    movimientoAutito.doblarDerecha = true ;
						}
						}
						GUILayout.EndArea();

	}

	void Update() {

		if (Input.GetKeyDown (KeyCode.Escape)) {		
			Application.Quit();
		}

		// antes de chocar se guarda si llego a chocar o no
		llegoChoque = choco;
	
		// Speed grows by one unit per second of scaled time from the 50 set in Start; in this
		// class it is only displayed.
		velocidad = velocidad + (Time.deltaTime);
		
	if (choco == true) 
		if (kilometros > PlayerPrefs.GetInt ("record"))
				{
						// The cast truncates, so 12.7 km is stored as 12.
						int recordObtenido = (int)kilometros;
						PlayerPrefs.SetInt ("record", recordObtenido);
				}

	if (choco == true)
						Time.timeScale = 0.0f;
	if (arrancaJuego == true)
						Time.timeScale = 0.0f;

// mientras que no haya choque se siguen sumando los km					
	if (choco == false) kilometros = kilometros + (Time.deltaTime);
	
}
}

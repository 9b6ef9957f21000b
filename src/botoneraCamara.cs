/*
 * Runs a car run that starts with a five-second countdown, switching semaforo's red, amber and
 * green flags. Then it moves the object forward by velocidad and lets velocidad and RPM climb
 * until RPM reaches 9. The OnGUI gear button shifts up to gear 5, adding brake drag for low-RPM
 * shifts and cutting RPM to a quarter. It also slides the button up for a second. RPM above 8 adds
 * to vidasYpuntos.estadoMotor, and the object's transform and z position are published through
 * static fields.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BOTONERACAMARA : MonoBehaviour {
	
	public GUISkin menuSkin;
	public float areaWidth;	
	public float areaHeight;	
	public Texture fondoVelocidad;
	public Texture botonBinocular;


	public float freno;
	public static Transform posicionJugador;
public bool salirDirectamente;
public string salirHacia;

public float efecto;
public static float RPM ;
public float RPMbase =1;
public float segundos;
public float velocidad0 = 1;
public float RESULTADOaceleracion;
public static float velocidad = 1;

public float cuentaRegresiva;
public bool unaVez;
public int cajaCAMBIOS =1;
public static bool arranco;
public static float posJugador;
public static bool pararJuego = false;
public bool habilitoEfecto ;
	void Start() {
		segundos = 0;
		efecto = 0;
		velocidad = 1 ;
		unaVez = true;
		pararJuego = false;
		
		RPM =1;
		RPMbase =1;
		cajaCAMBIOS = 1;
		// This overrides the earlier 1, so each run starts at 0.1, shown as 2.0 on the speed
		// label.
		velocidad = 0.1f;
		freno =0;
	 	cuentaRegresiva = 5;
		arranco = false;
		semaforo.verdePrendido = false;
		sonidoCamara.huboDisparo = true;
	}
	
	void OnGUI () {
		
		float scaleX = Screen.width/800f;
		float scaleY = Screen.height/480f;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scaleX, scaleY, 1)); 	
		
		GUI.skin = menuSkin;
		float px = Screen.width * 0-(scaleX * 0.5f);
		float py= Screen.height * 0-(scaleY * 0.05f);
		GUILayout.BeginArea (new Rect(px,py, areaWidth, areaHeight));

	
		
		
		GUI.Label (new Rect (250, 40, 400, 100), "" + RPM.ToString("F1"));
		GUI.DrawTexture(new Rect(210, 380, 256,64), fondoVelocidad);
		// Displayed speed is velocidad times 20.
		GUI.Label (new Rect (230, 400, 400, 100), "Vel: " + (20*velocidad).ToString("F1")+"");

		GUI.Label (new Rect (770, 360, 400, 100), "" + cajaCAMBIOS);


			// efecto, lowered by Update, lifts the button for one second after a shift; no shift
			// happens once in gear 5.
			if(GUI.Button (new Rect (650, 360+efecto, botonBinocular.width,botonBinocular.height),botonBinocular, GUIStyle.none)){ 
			if(cajaCAMBIOS<5){
				habilitoEfecto =  true;
			// Both checks can apply: below 4 RPM freno rises by 0.35, and from 4 to under 7 by
			// 0.1.
			if(RPM < 4)
			freno = freno + 0.25f;
						if (RPM < 7)
						freno = freno + 0.1f;
					cajaCAMBIOS = cajaCAMBIOS + 1;
				// Shifting at 6 RPM drops it to 1.5.
				RPM = RPM * 0.25f;
			}}
	GUILayout.EndArea();
	
		}
	
	void Update () {
		// boton efecto

		if(habilitoEfecto == true){
		// Moves up at 1000 units per second for just over a second, then snaps back to 0.
		efecto = efecto -1000*Time.deltaTime;
		segundos = segundos + Time.deltaTime;
			if(segundos >1)
			{habilitoEfecto = false;
			efecto = 0;
			segundos =0;
			}
		}
		// pausa
		if(pararJuego==true)
		Time.timeScale=0.0f;
		
		// cuenta regresiva
		if(cuentaRegresiva >=0) {
		cuentaRegresiva = cuentaRegresiva - Time.deltaTime;
		
		if(cuentaRegresiva>3)
		semaforo.rojoPrendido = true;
		
		if(cuentaRegresiva > 0.5f &&  cuentaRegresiva < 3)
			{
			semaforo.rojoPrendido = false;
			semaforo.amarilloPrendido = true;
			}
			
			if(cuentaRegresiva < 0.5f){
			semaforo.amarilloPrendido = false;
			semaforo.verdePrendido = true;
			}}	
			
			// arranco dijo
		if(cuentaRegresiva < 0.1f){
		// unaVez makes the start signal fire only once per run.
		if(unaVez == true)
			{sonidoCamara.arranca = true;
			unaVez =false;}
		
		arranco = true;
		transform.Translate(0, 0,velocidad * Time.deltaTime*15);
		
					
			// Once RPM reaches 9, speed and RPM stop changing until a shift lowers RPM.
			if (RPM <9) {
			// Net acceleration is 0.5 minus freno per second, so once freno reaches 0.5 speed
			// stops rising, and it is clamped at 0 below.
			velocidad = velocidad +(0.5f*Time.deltaTime)- (freno*Time.deltaTime);
			
			// Fifth gear climbs at 0.5 RPM per second instead of 2.
			if (cajaCAMBIOS != 5)
			RPM = RPM + 2*Time.deltaTime ;
			else
			RPM = RPM + 0.5f * Time.deltaTime;}
			
			
			if (RPM >8)
			vidasYpuntos.estadoMotor = vidasYpuntos.estadoMotor + 2 * Time.deltaTime ;
			
			if (velocidad < 0) velocidad = 0;
			}
			
			// toma la posicion del gameobject y la posiciona en dos variables
				posicionJugador =  gameObject.transform;
	posJugador = gameObject.transform.position.z ;
	print(posJugador);
	
	
	// Restoring the time scale before loading keeps the next scene from starting paused.
	if(Input.GetKeyDown(KeyCode.Escape))
	if(salirDirectamente ==true)   Application.Quit();
else  {Time.timeScale = 1; Application.LoadLevel(salirHacia);}

		
	}
}

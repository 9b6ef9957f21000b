/*
 * Holds the Unity MonoBehaviours for a hunting game: an armory that spends the PlayerPrefs
 * "dinero" balance on one-time gear, a route menu, deer behaviour that flees between pasture
 * points and reacts to shots, hit-zone detectors, the hunter's delayed shot, a camera bob, and
 * triggers sized by the chosen zone. The classes talk through static fields. disparadorCazador
 * sets CiervoAnimaciones.dispararon, each deer publishes posicionCiervo for apuntaAciervo to aim
 * at, and several classes raise sonidoCamara.huboDisparo or vidasYpuntos flags. Lasting state
 * lives in PlayerPrefs keys such as dinero, equipamiento and zonaElegida, and in the per-item
 * purchase keys, where the value 10 means bought.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ArmeriaONGUI : MonoBehaviour {

	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;

	public Texture fondoArmeria;
	public Texture fondoTransparente;
	public Texture botonBinocular ;
	public Texture botonBotas ;
	public Texture botonMira ;
	public Texture botonChaleco;
	public Texture botonLaser ;

	public int costoBotas ;
	public int costoBinoculares ;
	public int costoChaleco ;
	public int costoMira ;
	public int costoLaser ;

	public string volverA;

	/// <summary>
	/// Time.timeScale is global and persists across scene loads, so it is set back to 1 on entering
	/// this scene.
	/// </summary>
	public void Start(){

		Time.timeScale = 1;
	}// cierre Start.........

	/// <summary>
	/// Layout is written for an 800x480 design space and the GUI matrix scales it. For example, on
	/// a 1600x960 screen res and rea are both 2, so a Rect at (20,45) lands at (40,90) pixels.
	/// </summary>
	public void OnGUI() {
			//Tenemos el tamaño de la resolución a la que lo hemos diseñado
		
		float res = Screen.width /800f;
		//Tenemos el tamaño en píxeles del alto de la pantalla
		float rea = Screen.height /480f;
		//Rellenamos nuestra matriz de cambio, para que todo lo que
		//pintemos se adapte a la resolución de maquina cliente
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (res,rea, 1));
		GUI.skin = menuSkin;
		//Calculamos la posicion X e Y del area
		float poscionInicialWidhtGUIArea = (Screen.width * 0)-(res*0.5f);
		float poscionInicialHeightGUIArea = (Screen.height * 0)-(rea*0.05f);
		GUILayout.BeginArea(new Rect (poscionInicialWidhtGUIArea , poscionInicialHeightGUIArea ,areaWidth, areaHeight));

		// The 800x485 background is in design units, so after scaling it fills the screen at any
		// resolution.
		GUI.DrawTexture(new Rect(0, 0, 800, 485), fondoArmeria);
		//Rectangulo superior
		GUI.DrawTexture(new Rect(10,10, 765, 220), fondoTransparente);
		GUI.DrawTexture(new Rect(10, 235, 765, 220), fondoTransparente);
		//Título superior
		GUI.Label(new Rect(18, 1, 500, 100), "A R M O R Y  S T O R E\n..........................................................");
		//Título inferior
		GUI.Label(new Rect(15, 230, 500, 100), "H U N T E R  E Q U I P M E N T\n..........................................................");

		//Dinero
		GUI.Label(new Rect(10, 450, 500, 100), "Money: $ " + PlayerPrefs.GetInt("dinero"));

		GUI.color = Color.yellow;
		// volverA is the scene name set in the Inspector.
		if (GUI.Button(new Rect(700, 430, 100, 40), ">>")){
			Application.LoadLevel(volverA);
		}
		// All five items are first drawn gray as inert labels in the upper panel. Items that are
		// affordable and not yet bought are then drawn over at the same rectangles as white
		// buttons with yellow prices, so unaffordable items stay dimmed.
		GUI.color = Color.gray;
		//Botas
		GUI.Label(new Rect(20, 45, 80, 80), botonBotas);
		GUI.Label(new Rect(20, 140, 150, 300), costoBotas + "$\n+Speed 35%");
		//Binoculares
		GUI.Label(new Rect(170, 45, 80, 80), botonBinocular);
		GUI.Label(new Rect(170, 140, 150, 300), costoBinoculares + "$\n+Sight 45%");
		//Chaleco
		GUI.Label(new Rect(320, 45, 80, 80), botonChaleco);
		GUI.Label(new Rect(320, 140, 150, 300), costoChaleco + "$\n+Camuf 42%");
		//Mira
		GUI.Label(new Rect(470, 45, 80, 80), botonMira);
		GUI.Label(new Rect(470, 140, 150, 300), costoMira + "$\n+Accu\n 51%");
		//Laser
		GUI.Label(new Rect(620, 45, 80, 80), botonLaser);
		GUI.Label(new Rect(620, 140, 150, 300), costoLaser + "$\n+Accu 37%");


		GUI.color = Color.yellow;

		//BOTONES COMPRAR........

		//Botonbotas
		if (PlayerPrefs.GetInt("Botacomprado") != 10 && PlayerPrefs.GetInt("dinero")>=costoBotas){
			// Shown only while the purchase key is not 10 and the money covers the cost. A missing
			// key reads as 0, so on a fresh save every affordable item is offered. Example: dinero
			// 500 and costoBotas 300 show the button, and a click adds 100 to equipamiento, stores
			// 10 and leaves dinero at 200.
			GUI.color = Color.white;
			if (GUI.Button(new Rect(20, 45, 80, 80), botonBotas)){	
				PlayerPrefs.SetInt("equipamiento" , PlayerPrefs.GetInt("equipamiento")+100);
				PlayerPrefs.SetInt("Botacomprado", 10);
				PlayerPrefs.SetInt("dinero" , PlayerPrefs.GetInt("dinero")-costoBotas);
				// This is the same static flag that the route buttons and the hunter's shot raise.
				sonidoCamara.huboDisparo = true;
			}
			GUI.color = Color.yellow;
			GUI.Label(new Rect(20, 140, 150, 300), costoBotas + "$\n+Speed 35%");
		}
		if (PlayerPrefs.GetInt("Botacomprado") == 10){
			// Bought items are repeated in the lower panel at y 275 with an empty click handler.
			// The flag is written inside the click, so this copy appears in the same frame as the
			// purchase.
			if (GUI.Button(new Rect(20, 275, 80, 80), botonBotas)){	
				//no hace nada, ya fue comprado
			}
			GUI.Label(new Rect(20, 370, 150, 300), costoBotas + "$\n+Speed 35%");
		}

		//Boton binocular
		if (PlayerPrefs.GetInt("BinocularComprado") != 10 && PlayerPrefs.GetInt("dinero")>=costoBinoculares){
			// Same pattern as the boots: one purchase, +100 equipamiento, then the key locks it.
			GUI.color = Color.white;
			if (GUI.Button(new Rect(170, 45, 80, 80), botonBinocular)){	
				PlayerPrefs.SetInt("equipamiento" , PlayerPrefs.GetInt("equipamiento")+100);
				PlayerPrefs.SetInt("BinocularComprado", 10);
				PlayerPrefs.SetInt("dinero" , PlayerPrefs.GetInt("dinero")-costoBinoculares);
				sonidoCamara.huboDisparo = true;
			}
			GUI.color = Color.yellow;
			GUI.Label(new Rect(170, 140, 150, 300), costoBinoculares + "$\n+Sight 45%");
		}
		if (PlayerPrefs.GetInt("BinocularComprado") == 10){
			if (GUI.Button(new Rect(170, 275, 80, 80), botonBinocular)){	
				//no hace nada, ya fue comprado 
			}
			GUI.Label(new Rect(170, 370, 150, 300), costoBinoculares + "$\n+Sight 45%");
		}


		//Boton chaleco
		if (PlayerPrefs.GetInt("ChalecoComprado") != 10 && PlayerPrefs.GetInt("dinero")>=costoChaleco){
			// Same pattern, +100 equipamiento.
			GUI.color = Color.white;
			if (GUI.Button(new Rect(320, 45, 80, 80), botonChaleco)){	
				PlayerPrefs.SetInt("equipamiento" , PlayerPrefs.GetInt("equipamiento")+100);
				PlayerPrefs.SetInt("ChalecoComprado", 10);
				PlayerPrefs.SetInt("dinero" , PlayerPrefs.GetInt("dinero")-costoChaleco);
				sonidoCamara.huboDisparo = true;
			}
			GUI.color = Color.yellow;
			GUI.Label(new Rect(320, 140, 150, 300), costoChaleco + "$\n+Camuf 42%");
		}
		if (PlayerPrefs.GetInt("ChalecoComprado") == 10){
			if (GUI.Button(new Rect(320, 275, 80, 80), botonChaleco)){	
				//no hace nada, ya fue comprado 
			}
			GUI.Label(new Rect(320, 370, 150, 300), costoChaleco + "$\n+Camuf 42%");
		}



		

		//Boton mira
		if (PlayerPrefs.GetInt("MiraComprado") != 10 && PlayerPrefs.GetInt("dinero")>=costoMira){
			GUI.color = Color.white;
			if (GUI.Button(new Rect(470, 45, 80, 80), botonMira)){	
				// The scope and the laser add 150 to equipamiento instead of 100.
				PlayerPrefs.SetInt("equipamiento" , PlayerPrefs.GetInt("equipamiento")+150);
				PlayerPrefs.SetInt("MiraComprado", 10);
				PlayerPrefs.SetInt("dinero" , PlayerPrefs.GetInt("dinero")-costoMira);
				sonidoCamara.huboDisparo = true;
			}
			GUI.color = Color.yellow;
			GUI.Label(new Rect(470, 140, 150, 300), costoMira + "$\n+Accu\n 51%");
		}
		if (PlayerPrefs.GetInt("MiraComprado") == 10){
			if (GUI.Button(new Rect(470, 275, 80, 80), botonMira)){	
				//no hace nada, ya fue comprado 
			}
			GUI.Label(new Rect(470, 370, 150, 300), costoMira + "$\n+Accu\n 51%");
		}



		//Boton Laser
		if (PlayerPrefs.GetInt("LaserComprado") != 10 && PlayerPrefs.GetInt("dinero")>=costoLaser){
			GUI.color = Color.white;
			if (GUI.Button(new Rect(620, 45, 80, 80), botonLaser)){	
				PlayerPrefs.SetInt("equipamiento" , PlayerPrefs.GetInt("equipamiento")+150);
				PlayerPrefs.SetInt("LaserComprado", 10);
				PlayerPrefs.SetInt("dinero" , PlayerPrefs.GetInt("dinero")-costoLaser);
				sonidoCamara.huboDisparo = true;
			}
			GUI.color = Color.yellow;
			GUI.Label(new Rect(620, 140, 150, 300), costoLaser + "$\n+Accu 37%");
		}
		if (PlayerPrefs.GetInt("LaserComprado") == 10){
			if (GUI.Button(new Rect(620, 275, 80, 80), botonLaser)){	
				//no hace nada, ya fue comprado 
			}
			GUI.Label(new Rect(620, 370, 150, 300), costoLaser + "$\n+Accu 37%");
		}






		// This must pair with the BeginArea above, or Unity's GUI layout raises a mismatch error.
		GUILayout.EndArea();
		
	}// cierre OnGui


	public void Update (){

	
	}// cierre Update
}[System.Serializable]
public class CiervoAnimaciones : MonoBehaviour {


	/// <summary>
	/// Static and shared by every deer. Each instance overwrites it in Update, so with several deer
	/// it holds whichever one updated last.
	/// </summary>
	public static Transform posicionCiervo;


	public bool muere;
	public bool vioJugadorCerca;
	/// <summary>
	/// Static across all deer. The first living deer whose Update sees it clears it, so only that
	/// deer starts escuchaDisparo for a given shot.
	/// </summary>
	public static bool dispararon;
	public bool escuchoDisparo;
	public bool murio;

	public float cont;
	public float tiempoHastaCorrer;

	public bool cambiarEstado;


	public GameObject sangre;


	/// <summary>
	/// Chooses the flee target from 1 to 4. Each missed shot increments it, and 5 or more wraps
	/// back to 1.
	/// </summary>
	public int estado;

	public Transform escapaA;

	public bool habilitaDeteccion;

	public bool soyCiervoZona1;
	public bool soyCiervoZona2;
	public bool soyCiervoZona3;
	public bool soyCiervoZona4;


	public void Start(){

		habilitaDeteccion = true;

		// If several zone flags are true, the last one checked wins. If none is true, estado keeps
		// its serialized value.
		if (soyCiervoZona1){
			estado = 1;
		}
		if (soyCiervoZona2){
			estado = 2;
		}
		if (soyCiervoZona3){
			estado = 3;
		}
		if (soyCiervoZona4){
			estado = 4;
		}


		animation.Play("idle1");

		// Starts the countdown that OnTriggerStay drains while the deer stays inside a
		// "JugadorLejos" trigger.
		tiempoHastaCorrer = vidasYpuntos.tiempoCiervoEscapa;

	}// cierre Start

	public void Update(){


		posicionCiervo = gameObject.transform;


		// muere is one-shot. It is raised in OnTriggerEnter and used here on the next frame to
		// play the death animation, ask for a new deer and count the kill.
		if (muere) {
			muere = false;
			animation.Play ("death");
			generadorDeCiervos.generarCiervo = true; 
			vidasYpuntos.ciervosMuertos ++;

		}


		// Only a living deer reacts to shots or flees.
		if (murio== false){
			if (dispararon){
				dispararon = false;
				StartCoroutine(escuchaDisparo());
			}
		

		
			// The countdown drops at 0.1 per second. With tiempoCiervoEscapa at 3, the deer needs
			// 30 s inside the far trigger before it bolts, and then the countdown resets.
			if (tiempoHastaCorrer<0){
				tiempoHastaCorrer = vidasYpuntos.tiempoCiervoEscapa;
				vioJugadorCerca = true;
			}

			// While fleeing, the deer turns toward escapaA every frame and moves 20 units per
			// second along its local forward axis. It stops only when it enters a "zonaPastoreo"
			// trigger.
			if (vioJugadorCerca){
				//posicion a la que escapa

				if (estado >= 5){
					estado =1;
				}


				if (estado == 1){
					escapaA = zonaPastoreo.posicion;
				}

				if (estado == 2){
					escapaA = zonaPastoreo1.posicion2;
				}

				if (estado == 3){
					escapaA = zonaPastoreo2.posicion3;
				}

				if (estado == 4){
					escapaA = zonaPastoreo3.posicion4;
				}



				// escapaA is reassigned only for estado values 1 to 4, so any other value keeps
				// the previous target.
				transform.LookAt(escapaA);		
				animation.Play("run");
				transform.Translate(0,0,20*Time.deltaTime);
			}




		}


		
	}// cierre Update





	public void OnTriggerEnter(Collider collisionInfo) {
		if (collisionInfo.gameObject.tag == "JugadorCerca"){
			// habilitaDeteccion lets the near-player trigger start only one escuchaDisparo. It is
			// switched back on only when that check ends in a miss.
			if (habilitaDeteccion){
				StartCoroutine(escuchaDisparo());



				habilitaDeteccion = false;
				


			}



		}

		// The murio guard lets only the first bullet count. The ability reward for zonaElegida 1,
		// 2 and 3 is 3, 6 and 15, and other zone values give nothing.
		if (murio == false && collisionInfo.gameObject.tag == "balaJugador"){

			murio = true;
			if (PlayerPrefs.GetInt("zonaElegida")==1){
				vidasYpuntos.habilidad +=3;
			}
			if (PlayerPrefs.GetInt("zonaElegida")==2){
				vidasYpuntos.habilidad +=6;
			}
			if (PlayerPrefs.GetInt("zonaElegida")==3){
				vidasYpuntos.habilidad +=15;
			}



			// The death animation, respawn request and kill count run in the next Update.
			muere = true;

			GameObject g;

			g = (GameObject) Instantiate (sangre, transform.position, transform.rotation);
			g.name = "sangre";


		}//cierre  if balaJugador



		// Reaching a pasture trigger ends the flight and returns the deer to idle.
		if (collisionInfo.gameObject.tag == "zonaPastoreo"){
			vioJugadorCerca = false;
			animation.Play("idle1");
		}






	}// cierre  OnTriggerEnter


	public void OnTriggerStay(Collider collisionInfo) {
		if (collisionInfo.gameObject.tag == "JugadorLejos"){
			// Scaled by 0.1, so every second spent in the far trigger removes 0.1 from the
			// countdown.
			tiempoHastaCorrer -= Time.deltaTime*0.1f;
		}
	}

	/// <summary>
	/// Waits 0.5 s so that a bullet fired at the same moment can register as murio first. A dead
	/// deer gives the win message. Otherwise zone 1, 2 or 3 costs 2, 3 or 6 ability, and the deer
	/// flees toward the next pasture because of the estado increment. Both a shot and the player
	/// entering the near trigger start this check, so a close approach without a kill also costs
	/// ability.
	/// </summary>
	public System.Collections.IEnumerator escuchaDisparo() {
		yield return new WaitForSeconds (0.5f);
		if (murio){
			dispararon = false;
			vidasYpuntos.mensaje = "Ability WON!\n\n+score\n\n+$ money $";
			vidasYpuntos.prenderContadorMens = true;

			
		}else{
			vidasYpuntos.mensaje = "Ability Lost";
			vidasYpuntos.prenderContadorMens = true;

			if (PlayerPrefs.GetInt("zonaElegida")==1){
				vidasYpuntos.habilidad -=2;
			}
			if (PlayerPrefs.GetInt("zonaElegida")==2){
				vidasYpuntos.habilidad -=3;
			}
			if (PlayerPrefs.GetInt("zonaElegida")==3){
				vidasYpuntos.habilidad -=6;
			}

			dispararon = false;
			vioJugadorCerca = true;
			estado ++;
			habilitaDeteccion = true;


		}// cierre else

	}

	/// <summary>
	/// Schedules destruction of this deer's GameObject 60 seconds after the call.
	/// </summary>
	public void  desaparecer(){
		Destroy(this.gameObject, 60);
	}



}[System.Serializable]
public class OnguiMuestraCiervo : MonoBehaviour {

	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public static float recibCantVidas;

	//...para titulos...........
	public string titulo;
	public float hubicacionHorizTitulo;
	public float hubicacionVTitulo;

	public Texture texturaLinea;

	public string nombre ;
	public string inteligencia ;
	public string olfato ;
	public string vista ;
	public string agresividad ;
	public string velocidad ;
	public string puntos ;
	public string recompensa ;

	public string irAnivel;
	public string volverA;
	public string habilidad;

	/// <summary>
	/// Start overwrites irAnivel, so whatever the Inspector held is replaced and Road 1 always
	/// loads "hunterLevel0".
	/// </summary>
	public void Start(){

		irAnivel = "hunterLevel0";
		Time.timeScale = 1;

		
	}// cierre Start.........



	/// <summary>
	/// Uses the same 800x480 design-space scaling and area offset as the armory.
	/// </summary>
	public void OnGUI() {
			//Tenemos el tamaño de la resolución a la que lo hemos diseñado
		
		float res = Screen.width /800f;
		//Tenemos el tamaño en píxeles del alto de la pantalla
		float rea = Screen.height /480f;
		//Rellenamos nuestra matriz de cambio, para que todo lo que
		//pintemos se adapte a la resolución de maquina cliente
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (res,rea, 1));
		GUI.skin = menuSkin;
		//Calculamos la posicion X e Y del area
		float poscionInicialWidhtGUIArea = (Screen.width * 0)-(res*0.5f);
		float poscionInicialHeightGUIArea = (Screen.height * 0)-(rea*0.05f);
		GUILayout.BeginArea(new Rect (poscionInicialWidhtGUIArea , poscionInicialHeightGUIArea ,areaWidth, areaHeight));
		

		// The title rectangle starts 150 units left of hubicacionHorizTitulo.
		GUI.color = Color.yellow;
		//titulo
		GUI.Label(new Rect(hubicacionHorizTitulo-150, hubicacionVTitulo, 350, 100), titulo);



		//dinero
		GUI.color = Color.red;
		// The stored value is an int, so "F0" prints it with no decimals.
		GUI.Label(new Rect(190, 435, 400, 100), "MONEY $  "+ PlayerPrefs.GetInt("dinero").ToString("F0"));


		

		
		//---------------------------Botones--------------------------
		GUI.color = Color.yellow;
		


		GUI.color = Color.white;
		// Each road button raises the shared flag and then loads its scene. Road 1 uses irAnivel,
		// and the others use fixed scene names.
		if (GUI.Button(new Rect(550, 15, 220, 50), "R O A D  1 !")){	
			sonidoCamara.huboDisparo = true;
			Application.LoadLevel(irAnivel);
		}

		if (GUI.Button(new Rect(550, 65, 220, 50), "R O A D  2!")){		
			sonidoCamara.huboDisparo = true;
			Application.LoadLevel("hunterLevel1");
		}
		if (GUI.Button(new Rect(550, 115, 220, 50), "R O A D  3!")){			
			sonidoCamara.huboDisparo = true;
			Application.LoadLevel("hunterLevel2");
		}
		if (GUI.Button(new Rect(550, 420, 220, 50), "Back")){	
			sonidoCamara.huboDisparo = true;
			Application.LoadLevel(volverA);

		}










		//....atributos
		GUI.color = Color.blue;
		// These attribute rows are fixed text placed below the title in steps of 30 and 80 units,
		// so they move with hubicacionVTitulo.
		GUI.Label(new Rect(10, hubicacionVTitulo+80, 350, 100), "U N I T:");
		GUI.color = Color.white;
		GUI.Label(new Rect(10, hubicacionVTitulo+110, 350, 100), "  05");


		GUI.color = Color.blue;
		GUI.Label(new Rect(10, hubicacionVTitulo+160, 350, 100), "M a x  S p e e d");
		GUI.color = Color.white;
		GUI.Label(new Rect(10, hubicacionVTitulo+190, 350, 100), " 2 50 km / h");

		GUI.color = Color.blue;
		GUI.Label(new Rect(10, hubicacionVTitulo+160+80, 350, 100), "M a x  R P M:");
		GUI.color = Color.white;
		GUI.Label(new Rect(10, hubicacionVTitulo+190+80, 350, 100), "  8.500");

		GUI.color = Color.blue;
		GUI.Label(new Rect(10, hubicacionVTitulo+160+80+80, 450, 100), "Optimum RPM Change:");
		GUI.color = Color.white;
		GUI.Label(new Rect(60, hubicacionVTitulo+190+80+80+25, 350, 100), "7.850");
		GUI.color = Color.blue;







		GUILayout.EndArea();
		
	}// cierre OnGui



	public void Update(){


		
	
	}

}[System.Serializable]
public class aparecedorDeJugadorAleatorio : MonoBehaviour {



	public float valorAleaotrio;

	public void Start(){

		// Random.value lies in [0, 1] with 1 included, which is why the last range uses <= 1. For
		// example, 0.5 falls in the middle band and places the object at (-390, 0, 314).
		valorAleaotrio = Random.value;

		if (valorAleaotrio>=0 && valorAleaotrio < 0.33f){

			transform.position = new Vector3(0,0,0);
		}
		if (valorAleaotrio>=0.33f && valorAleaotrio < 0.66f){
			transform.position = new Vector3(-390,0,314);
		}
		if (valorAleaotrio>=0.66f && valorAleaotrio <= 1f){
			transform.position = new Vector3(-52,0,338);
		}

	}// cierre Start

	public void Update() {
	



	}//cierre update


}[System.Serializable]
public class apuntaAciervo : MonoBehaviour {

	public Transform target ;

	public float tiempo ;

	public void  Start ()
	{		

	}
	
	/// <summary>
	/// Each frame it aims at whichever deer last wrote CiervoAnimaciones.posicionCiervo.
	/// </summary>
	public void  Update (){
		tiempo +=Time.deltaTime ;		
		target = CiervoAnimaciones.posicionCiervo;

		transform.LookAt (target);
	}
}[System.Serializable]
public class detecorZonaImpacto : MonoBehaviour {

	public GameObject sangre;


	public bool soyimpactoExelente;
	public bool soyimpactoMedio;
	public bool soyimpactoMalo;

	public bool lala;


	public void Start(){
	
	}
	public void Update(){

	}





	/// <summary>
	/// Each hit zone is configured by its flags. On a player bullet it spawns blood at its own
	/// position and raises one quality flag on vidasYpuntos. If more than one flag is set, each
	/// spawns its own blood and raises its own flag.
	/// </summary>
	public void OnTriggerEnter(Collider collisionInfo) {

		if (collisionInfo.gameObject.tag == "balaJugador"){


			if (soyimpactoExelente){
				GameObject g;
				
				g = (GameObject) Instantiate (sangre, transform.position, transform.rotation);
				g.name = "sangre";

				lala = true;

				vidasYpuntos.huboTiroExcelente = true;


			}//cierre	if (soyimpactoExelente)


			if (soyimpactoMedio){
				GameObject g;
				
				g = (GameObject) Instantiate (sangre, transform.position, transform.rotation);
				g.name = "sangre";
				
				vidasYpuntos.huboTiroMedio = true;

				
			}//cierre	if (soyimpactoMedio)

			if (soyimpactoMalo){
				GameObject g;
				
				g = (GameObject) Instantiate (sangre, transform.position, transform.rotation);
				g.name = "sangre";
				
				vidasYpuntos.huboTiroMalo = true;
				
				
			}//cierre	if (soyimpactoMalo)





		}
	}





}[System.Serializable]
public class disparadorCazador : MonoBehaviour {

	public GameObject bala;
	public static bool disparar;
	public float contador;
	public bool unaVez;
	public GameObject fuego;
	


	public void Start(){

		unaVez = true;

	}// cierre Start

	public void Update(){

		// disparar starts a shot. The bullet count drops on the first frame, and the flash and
		// that bullet appear 1.2 s later. With no bullets left, nothing is fired.
		if(disparar)
		{
			if (unaVez && vidasYpuntos.balas >0){
			
				unaVez = false;
				sonidoCamara.huboDisparo = true;
				vidasYpuntos.balas --;
			}

			// The timer runs only while disparar is set and goes back to 0 after each shot.
			contador += Time.deltaTime;
			
			// unaVez false means a bullet was spent for this shot, so the fire step runs only
			// after a successful decrement.
			if(contador > 1.2f && unaVez == false){
				contador = 0;
				disparar = false;
				unaVez = true;
				// Lets the deer react to the shot, then spawns the muzzle flash and the bullet at
				// this transform's pose.
				CiervoAnimaciones.dispararon = true;


				GameObject g;
				g = (GameObject) Instantiate (fuego, transform.position, transform.rotation);
				g.name ="fff";
				
				GameObject p;
				p = (GameObject) Instantiate (bala, transform.position, transform.rotation);
				p.name = "bala";		




			}// cierre   if if(contador > 1.2f)
		}

	}// cierre Update

}[System.Serializable]
public class efectoCamaraCamina : MonoBehaviour {

	public static float x;
	


	public void Start(){
	

	
	}// cierre Start

	public void Update(){

		// Height and forward offset follow the same sine of the static x, which nothing in this
		// class changes. For example, x = π/2 gives (0, 2.16, 0.2), and x = 0 gives (0, 1.96, 0).
		transform.localPosition = new Vector3(0, 1.96f + 0.2f*Mathf.Sin(x),0.2f*Mathf.Sin(x));
		
		
	}// cierre Update

}[System.Serializable]
public class escaladorDeColisionadores : MonoBehaviour {
	public bool soyJugadorCerca;
	public bool soyJugadorLejos;

	public void Start(){
	}

	/// <summary>
	/// Every frame the trigger is resized and placed from zonaElegida. Depth is local z, and the
	/// box spans from the position minus half the depth to the position plus half. For the near
	/// trigger in zone 3, depth 80 at z 40 covers 0 to 80. For the far trigger in zone 1, depth 56
	/// at z 31 covers 3 to 59. Other zone values leave the transform unchanged.
	/// </summary>
	public void Update(){
		if (soyJugadorCerca){
			if (PlayerPrefs.GetInt("zonaElegida")==1){
				transform.localScale = new Vector3(42,14,18);
				transform.localPosition = new Vector3(0,0,30);
			}
			if (PlayerPrefs.GetInt("zonaElegida")==2){
				transform.localScale = new Vector3(42,14,18);
				transform.localPosition = new Vector3(0,0,45);
			}
			if (PlayerPrefs.GetInt("zonaElegida")==3){
				transform.localScale = new Vector3(42,14,80);
				transform.localPosition = new Vector3(0,0,40);
			}
		}

		if (soyJugadorLejos){
			if (PlayerPrefs.GetInt("zonaElegida")==1){
				transform.localScale = new Vector3(42,14,56);
				transform.localPosition = new Vector3(0,0,31);
			}
			if (PlayerPrefs.GetInt("zonaElegida")==2){
				transform.localScale = new Vector3(42,14,56);
				transform.localPosition = new Vector3(0,0,45);
			}
			if (PlayerPrefs.GetInt("zonaElegida")==3){
				transform.localScale = new Vector3(42,14,100);
				transform.localPosition = new Vector3(0,0,65);
			}
		}
	}
}

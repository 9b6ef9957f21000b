/*
 * Runs a main menu that first covers the screen with a splash image and then slides the GARAGE and
 * QUIT buttons in from the left. The splash ends on a click or when contador reaches ten seconds.
 * The buttons sit at x -400 plus corrimientoHor, which Update advances only after presentar turns
 * false. Both buttons raise sonidoCamara.huboMuerte before leaving the scene.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MenuOngui : MonoBehaviour {
	public GUISkin menuSkin;
	public float areaWidth;	
	public float areaHeight;	


	public Texture fondoMadera;
	public Texture fondoMenu;
	public bool presentar;
	public Texture imagenPresentacion;
	public float contador1;
	public bool boqueadorBotones;
	public bool habilitoContador;
	public float contador;
	public float anchoBoton;
	public float altoBoton;
	public string nivelToRetry;
	public string IrAmasGames;
	public string salirHacia;
	public bool salirDirectamente;

	public float corrimientoHor;

	void Start () {
		// Other scenes shown here pause with a zero time scale before loading a new scene, so this
		// menu would otherwise start frozen.
		Time.timeScale = 1.0f;
		presentar = true; 
		contador = 0;
		boqueadorBotones =false;
	}

	void OnGUI() {

		float scaleX = Screen.width/800f;
		float scaleY = Screen.height/480f;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scaleX, scaleY, 1)); 	

		GUI.skin = menuSkin;
		float px = Screen.width * 0-(scaleX * 0.5f);
		float py= Screen.height * 0-(scaleY * 0.05f);
		GUILayout.BeginArea (new Rect(px,py, areaWidth, areaHeight));



			GUI.DrawTexture(new Rect(0,0,fondoMenu.width,fondoMenu.height), fondoMenu, ScaleMode.ScaleToFit);

		GUI.DrawTexture(new Rect(0, 0, fondoMadera.width*10,fondoMadera.height*6), fondoMadera);
			 


						// With corrimientoHor at zero this is off screen at x -400; the slide adds
						// 1000 units per second until corrimientoHor passes 850, so the button
						// settles near x 450.
						if(GUI.Button (new Rect (-400+corrimientoHor,10 ,anchoBoton,altoBoton),"G A R A G E"))
						{sonidoCamara.huboMuerte = true;
						Application.LoadLevel(nivelToRetry);
						}
		
			if(GUI.Button (new Rect (-400+corrimientoHor, 380,anchoBoton,altoBoton),"Q U I T"))
						{sonidoCamara.huboMuerte = true;
						if(salirDirectamente ==true)   Application.Quit();
else  Application.LoadLevel(salirHacia);}


		

		// Drawn after the buttons so the splash covers them; the whole image acts as one button.
		if(presentar == true)
			{	
			if(GUI.Button (new Rect (0,0, imagenPresentacion.width,imagenPresentacion.height), imagenPresentacion, GUIStyle.none))
				{habilitoContador = true;
				sonidoCamara.huboMuerte = true;
				presentar = false;
				}	
			habilitoContador =true;
			}
			GUILayout.EndArea();
		}

void Update () {

contador = contador + Time.deltaTime;

if(habilitoContador == true)
{contador1 = contador1 + Time.deltaTime;
if(contador1>2)
{habilitoContador =false ;
boqueadorBotones =true;
}
}
		if(presentar==true)
			{if(contador>=10) 
		{presentar =false ;
		boqueadorBotones =true;}}
else{ if (corrimientoHor <= 850) corrimientoHor = corrimientoHor + (1000*Time.deltaTime);}


				
		// Escape always quits here, whatever salirDirectamente says.
		if(Input.GetKeyDown(KeyCode.Escape))
		  Application.Quit();

}

}

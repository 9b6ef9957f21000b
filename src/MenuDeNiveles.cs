/*
 * Draws a level-select screen with three image buttons placed by inspector coordinates. Choosing
 * one raises sonidoCamara.huboDisparo, saves zone number 1, 2 or 3 under "zonaElegida" in
 * PlayerPrefs, and loads the matching scene. The ">>" button and Escape leave for salirHacia,
 * except that Escape quits when salirDirectamente is set. Labels and deer textures are drawn after
 * the buttons, so they paint over them where they overlap.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MenuDeNiveles : MonoBehaviour {

public GUISkin menuSkin;
public float areaWidth;	
public float areaHeight;	
public float hubicacionHboton1;
public float hubicacionVboton1;
public float hubicacionHboton2;
public float hubicacionVboton2;
public float hubicacionHboton3;
public float hubicacionVboton3;
public Texture fondoMenu;
public Texture imagenNivel1;
public Texture imagenNivel2;
public Texture imagenNivel3;
public Texture fondoOscuro;

public Texture ciervo;
public Texture ciervo2;
public float anchoBoton;
public float altoBoton;
public bool salirDirectamente;
public bool cartelLoading;
public string salirHacia;

public string irAnivel1;
public string irAnivel2;
public string irAnivel3;
public GUIStyle guiSkin2;

	void Start () {
	}
	
	void OnGUI() {
		
	// Same 800x480 landscape scaling as the other menus.
	float scaleX = Screen.width/800f;	
	float scaleY = Screen.height/480f;
	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scaleX, scaleY, 1)); 	
		
		GUI.skin = menuSkin;
		float px = Screen.width * 0-(scaleX * 0.5f);
		float py= Screen.height * 0-(scaleY * 0.05f);
		GUILayout.BeginArea (new Rect(px,py, areaWidth, areaHeight));


		// The background is drawn first so everything after it appears on top.
		GUI.DrawTexture(new Rect(0,0,fondoMenu.width,fondoMenu.height), fondoMenu, ScaleMode.ScaleToFit);

		// GUIStyle.none strips the skin's chrome, so only the image shows and its pixel size sets
		// the clickable area.
		if(GUI.Button(new Rect(hubicacionHboton1, hubicacionVboton1, imagenNivel1.width, imagenNivel1.height), imagenNivel1, GUIStyle.none))
		{sonidoCamara.huboDisparo = true;
			// PlayerPrefs keeps this value across the scene load; buttons one to three write 1 to
			// 3.
			PlayerPrefs.SetInt("zonaElegida",1);
	    cartelLoading = true;
		Application.LoadLevel(irAnivel1);
		}

		if(GUI.Button(new Rect(hubicacionHboton2, hubicacionVboton2, imagenNivel2.width, imagenNivel2.height), imagenNivel2, GUIStyle.none))
		{sonidoCamara.huboDisparo = true;
			PlayerPrefs.SetInt("zonaElegida",2);
             cartelLoading = true;
		Application.LoadLevel(irAnivel2);
		} 
		
		if(GUI.Button(new Rect(hubicacionHboton3, hubicacionVboton3, imagenNivel3.width, imagenNivel3.height), imagenNivel3, GUIStyle.none))
		{sonidoCamara.huboDisparo = true;
			PlayerPrefs.SetInt("zonaElegida",3);
            cartelLoading = true;
		Application.LoadLevel(irAnivel3);
		}

		// This button is half the inspector button size.
		if(GUI.Button (new Rect (675, 100, anchoBoton*0.5f, altoBoton*0.5f),">>"))
		{sonidoCamara.huboDisparo = true;
			Application.LoadLevel(salirHacia);}

		// GUI.color tints everything drawn after it until it is changed, hence the switching
		// between white zone titles and yellow details.
		GUI.color = Color.yellow;
		// The dark texture is stretched to ten times its width and half its height to form the
		// title strip.
		GUI.DrawTexture(new Rect(0,0,fondoOscuro.width*10, fondoOscuro.height*0.5f), fondoOscuro);
		GUI.Label(new Rect (20, 5, 800, 50), "- H U N T E R   T E R R A I N -");
		GUI.color = Color.white;
		GUI.Label(new Rect (600, 280, 500, 50), "ZONE A");
		GUI.color = Color.yellow;
		// guiSkin2 styles the three-line zone descriptions apart from menuSkin.
		GUI.Label(new Rect (650, 330, 500,50), "     -easy-\n+Ability: 25\nexperience:10%", guiSkin2);
		GUI.color = Color.white;
		GUI.Label(new Rect (260, 300, 500, 50), "  ZONE B");
		GUI.color = Color.yellow;
		GUI.Label(new Rect (310, 350, 500,50), "   -medium-\n+Ability: 50\nexperience:30%", guiSkin2);
		GUI.color = Color.white;
		GUI.Label(new Rect (100, 150, 500, 50), "ZONE C");
		GUI.color = Color.yellow;
		GUI.Label(new Rect (90, 100, 500, 50), "   -hard-\n +Ability: 100\nexperience:50%", guiSkin2);


GUI.DrawTexture(new Rect(100,100,ciervo.width*0.3f,ciervo.height), ciervo, ScaleMode.ScaleToFit);
GUI.DrawTexture(new Rect(300,150,ciervo.width*0.3f,ciervo.height), ciervo, ScaleMode.ScaleToFit);
GUI.DrawTexture(new Rect(450,50,ciervo.width*0.3f,ciervo.height), ciervo, ScaleMode.ScaleToFit);
GUI.DrawTexture(new Rect(0,280,ciervo2.width*0.8f,ciervo2.height), ciervo2, ScaleMode.ScaleToFit);
GUI.DrawTexture(new Rect(600,110,ciervo.width*0.3f,ciervo.height), ciervo, ScaleMode.ScaleToFit);

	if(cartelLoading ==true)
GUI.Label(new Rect (230, 425, 700, 70), "loading... please wait");



		GUILayout.EndArea();
	}
	
	/// <summary>
	/// The else belongs to the inner if: with Escape pressed it quits when salirDirectamente is
	/// true and otherwise loads salirHacia; without Escape nothing happens.
	/// </summary>
	void Update () {if(Input.GetKeyDown(KeyCode.Escape))
		  if(salirDirectamente ==true)   Application.Quit();
else  Application.LoadLevel(salirHacia);
}
}

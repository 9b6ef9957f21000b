/*
 * Shows a delayed panel. Update counts scaled seconds into contadorAparecer, and once that passes
 * aparecerEnSegundos, OnGUI draws tanksTexture, optionally a logo at the same spot, and Return!
 * and Quit buttons that load conReturnIrA or exit.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Gui : MonoBehaviour {

public GUISkin menuSkin;
public float areaWidth;	
public float areaHeight;

public string conReturnIrA;
public Texture tanksTexture;
public Texture logoEmpresa;
public bool habilitoLogo;
public float contadorAparecer;
public float aparecerEnSegundos;

	
	void Start () { }
	
	void Update () {
	  // Uses scaled time, so the panel never appears while Time.timeScale is zero.
	  contadorAparecer = contadorAparecer + Time.deltaTime;	}
	
	void OnGUI() {
		
		// Layout is authored for 800x480 landscape and stretched to the screen.
		float scaleX = Screen.width/800f;
		float scaleY = Screen.height/480f;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scaleX, scaleY, 1)); 	
		
		GUI.skin = menuSkin;
		float px = Screen.width * 0-(scaleX * 0.5f);
		float py= Screen.height * 0-(scaleY * 0.05f);
		GUILayout.BeginArea (new Rect(px,py, areaWidth, areaHeight));

		if (contadorAparecer >aparecerEnSegundos ) {
		GUI.DrawTexture(new Rect(250,100,tanksTexture.width,tanksTexture.height), tanksTexture, ScaleMode.ScaleToFit);
		// The logo uses the same origin and is drawn later, so it covers tanksTexture.
		if(habilitoLogo==true)
		GUI.DrawTexture(new Rect(250,100,logoEmpresa.width,logoEmpresa.height), logoEmpresa, ScaleMode.ScaleToFit);


			if(GUI.Button (new Rect (150,250,200,80),"Return!"))  
				Application.LoadLevel(conReturnIrA);
	
			if(GUI.Button (new Rect (370, 250, 200, 80),"Quit"))
				Application.Quit();
			
		}
		GUILayout.EndArea();
	}
}

/*
 * Moves the player car forward each frame and applies one frame of yaw for each steering flag
 * BOTONERA raised. On entering a trigger tagged obstaculo it stops and raises the crash flags that
 * BOTONERA and sonidoCamaraAuto read. It also feeds its x and z position to camaraSigueJugador.
 */
using System;
using UnityEngine;

[System.Serializable]
public class movimientoAutito : MonoBehaviour {

public static bool doblarDerecha;
public static bool doblarIzquierda;
public AudioClip choqueRuido;
public static float posicionX;
public static float posicionY;
public bool choco1;
public float IncrementoVelocidad;

	void Start() {}
	
	void Update () {
	// The increment is added to each frame's step without deltaTime, so it is a distance per
	// frame: after 100 seconds it adds 0.1 units every frame.
	IncrementoVelocidad = IncrementoVelocidad + (0.001f*Time.deltaTime);
		
		camaraSigueJugador.posicionX = transform.position.x;
		camaraSigueJugador.posicionY = transform.position.z;

		if (choco1 == false) 
						transform.Translate (0, 0, 8 * Time.deltaTime+IncrementoVelocidad); 
		
		if (doblarIzquierda == true) {
						// Clearing the flag at once means the car keeps turning only while the GUI
						// button raises it again each frame.
						doblarIzquierda = false;
						transform.Rotate (0, -90 * Time.deltaTime, 0);
				}
		if (doblarDerecha == true) {
						doblarDerecha = false; 
						transform.Rotate (0, 90 * Time.deltaTime, 0);
				}
		
	}
	
	
	void OnTriggerEnter(Collider collisionInfo)
	{
		if(collisionInfo.gameObject.tag=="obstaculo")
		{
			choco1 = true;
			BOTONERA.choco = true;	
			sonidoCamaraAuto.huboChoque = true;
		}
	}
}

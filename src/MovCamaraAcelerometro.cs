/*
 * Pitches the attached object up or down while the static zoom flag is false, driven by the z and
 * a keys or by the sign of the accelerometer's z axis. rotacion tracks the accumulated pitch to
 * keep it near the range -20 to 10 degrees. The object's transform is published through the static
 * posicionJugador every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MovCamaraAcelerometro : MonoBehaviour {
 
public float speed= 200;
public float rotacion;
public static bool zoom;
public  static Transform posicionJugador;

public static int veloRota = 20;

	void Start()
	{veloRota = 20;
	}
	
	void Update () {
	
	 posicionJugador =  this.gameObject.transform;
		if(zoom == false){
		// Limits are checked before stepping, so rotacion can overshoot 10 or -20 by one frame's
		// veloRota*deltaTime.
		if(rotacion<10 && Input.GetKey("z"))
			{rotacion = rotacion + (veloRota*Time.deltaTime);  
		transform.Rotate(veloRota*Time.deltaTime,0 ,0);}
		if(rotacion>-20 && Input.GetKey("a"))
			{rotacion = rotacion - (veloRota *Time.deltaTime);  
		transform.Rotate((-veloRota)*Time.deltaTime,0 ,0);}	
		
				//Escala el valor del acelorometro de 0 a 1
		Vector3 dir = Vector3.zero;
		dir.x = -Input.acceleration.x;
		dir.y = -Input.acceleration.y;
		dir.z = -Input.acceleration.z;// Clamp the accelorometer value ot between 0 and 1.
		if (dir.sqrMagnitude > 1)
			dir.Normalize();
			// After scaling by deltaTime, the 0.001 thresholds below need a raw z above about 0.06
			// at 60 fps (0.001 / 0.0167).
			dir *= Time.deltaTime;
			
			if(rotacion<10 &&dir.z >0.001f)
			{rotacion = rotacion + (veloRota *Time.deltaTime);  
		transform.Rotate(veloRota*Time.deltaTime,0 ,0);}
		if(rotacion>-20 &&  dir.z <-0.001f)
			{rotacion = rotacion - (veloRota *Time.deltaTime);  
		transform.Rotate((-veloRota)*Time.deltaTime,0 ,0);}
		}
	}
}

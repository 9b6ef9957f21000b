/*
 * Places the camera 10 units up, straight over the x and z that movimientoAutito writes into the
 * static fields each frame; posicionY holds the z value.
 */
using System;

using UnityEngine;

[System.Serializable]
public class camaraSigueJugador : MonoBehaviour {
public static float posicionX;
public static float posicionY;
public float posicionCamaraX;
public float posicionCamaraY;

	void Start() {}

	void Update() { transform.position = new Vector3 (posicionX, 10, posicionY); }
}

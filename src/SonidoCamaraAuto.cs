/*
 * Plays the crash clip once each time the static huboChoque flag is raised, clearing the flag
 * first so one raise gives one sound.
 */
using System;

using UnityEngine;

[System.Serializable]
public class sonidoCamaraAuto : MonoBehaviour {
public static bool huboChoque;
public AudioClip choqueR;

	void Start() {}

	void Update () {
		if (huboChoque == true) {
			huboChoque = false;
			audio.PlayOneShot(choqueR, 50);
		}
	}

}

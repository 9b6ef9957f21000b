/*
 * Sweeps the attached light's colour back and forth between color0 and color1.
 */
using System;

using UnityEngine;

[System.Serializable]
public class luz : MonoBehaviour {
	public float duration = 1.0f;
	public Color color0 = Color.red;
	public Color color1 = Color.blue;
	
	void Update () {
		// PingPong runs 0 to duration and back, so the ratio is 0 to 1; with duration 1, time 1.5
		// gives 0.5.
		var lerp = Mathf.PingPong (Time.time, duration) / duration;
		light.color = Color.Lerp (color0, color1, lerp);
	}
	
	
}

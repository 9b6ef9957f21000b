/*
 * Plays one-shot sounds requested through static flags. Other scripts set a flag, and the next
 * Update clears it and plays the matching clip on this object's audio source. Because the flag is
 * cleared before playing, each request plays once.
 */
using System;
using UnityEngine;

[Serializable]
public class sonidoCamara : MonoBehaviour
{
	public AudioClip disparo;

	public AudioClip arrancaS;

	public AudioClip explosion;

	public AudioClip dinero;

	public AudioClip swich;

	[NonSerialized]
	public static bool huboDisparo;

	[NonSerialized]
	public static bool arranca;
	[NonSerialized] 
	public static bool huboExplosion;
	[NonSerialized]
	public static bool huboMuerteEnem;
	[NonSerialized]
	public static bool huboPerdidaDinero;
	[NonSerialized]
	public static bool huboSwich;

	[NonSerialized]
	public static bool huboMuerte;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (huboDisparo)
		{
			huboDisparo = false;
			// Several flags can be set at once, and each one plays its own clip in the same frame.
			audio.PlayOneShot(disparo, 50);
		}
		
		if (arranca)
		{
			arranca = false;
			audio.PlayOneShot(arrancaS, 50);
		}

		if (huboExplosion) 
		{
			huboExplosion = false;
			audio.PlayOneShot(explosion, 50);
		}
		if(huboPerdidaDinero)
		{
			huboPerdidaDinero=false;
			audio.PlayOneShot(dinero,50);
		}

		if (huboSwich) {
			huboSwich = false;
			audio.PlayOneShot(swich,50);		
		}
	}

	public virtual void Main()
	{
	}

}

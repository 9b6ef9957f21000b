/*
 * Removes its object after tiempoHastaDesaparecer seconds through Unity's delayed Destroy, which
 * is requested from Update.
 */
using System;
using UnityEngine;

[Serializable]
public class desaparecerEn : MonoBehaviour
{
	public float tiempoHastaDesaparecer;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, tiempoHastaDesaparecer);
	}

	public virtual void Main()
	{
	}

}

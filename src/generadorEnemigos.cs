/*
 * Spawns enemies at this object's pose. After tiempoHastaArranque seconds it spawns one every
 * tiempoEntreEnvios seconds. An enemy-tagged collider staying in its trigger blocks spawning,
 * until the five-second timer in contador3 reopens it.
 */
using System;
using UnityEngine;

[Serializable]
public class generadorEnemigos : MonoBehaviour
{
	public GameObject enemigo;

	public float contador;

	public float contador2;

	public float contador3;

	public float tiempoHastaArranque;

	public float tiempoEntreEnvios;

	public bool habilitoEnvio;

	public bool habilito;
	public virtual void Start()
	{
		habilitoEnvio = true;
		habilito = false;
		contador = 0;
		contador2 = 0;
	}

	public virtual void Update()
	{
		contador3 += Time.deltaTime;
		if (contador > tiempoHastaArranque)
		{
			habilito = true;
		}
		else
		{
			contador += Time.deltaTime;
		}
		if (habilito)
		{
			contador2 += Time.deltaTime;
			if (contador2 > tiempoEntreEnvios)
			{
				contador2 = 0;
				// A blocked tick is lost, not queued, because contador2 has already been reset.
				if (habilitoEnvio)
				{
					var temp = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(enemigo, transform.position, transform.rotation)));
					temp.name = "Enemigo";
				}
			}
		}

		if (contador3 >= 5)
		{
			contador3 = 0;
			habilitoEnvio = true;
		}
	}

	public virtual void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "enemigo")
		{
			habilitoEnvio = false;
		}
	}

	public virtual void Main()
	{
	}

}

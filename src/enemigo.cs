/*
 * An enemy that faces the player's transform each frame and, after 15 seconds alive, takes a life
 * and removes itself. Clicking it spawns blood and removes it after 0.5 s. Entering a trigger
 * tagged radioMuerte removes it at once.
 */
using System;
using UnityEngine;

[Serializable]
public class enemigo : MonoBehaviour
{
	public GameObject sangre;

	public float tiempoVida;

	public Transform jugador;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		jugador = BOTONERACAMARA.posicionJugador;
		transform.LookAt(jugador);
		
		tiempoVida += Time.deltaTime;
		if (tiempoVida >= 15)
		{
			vidasYpuntos.vidas--;
			vidasYpuntos.meDieron = true;			
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "radioMuerte")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnMouseDown()
	{
		var temp = ((GameObject)(UnityEngine.Object.Instantiate(sangre,transform.position,transform.rotation)));
		temp.name = "sangre";
		sonidoCamara.huboMuerteEnem = true;
		UnityEngine.Object.Destroy(gameObject, 0.5f);
	}

	public virtual void Main()
	{
	}

}

/*
 * Clicking the object spawns the explosion and radioMuert prefabs at its pose. It then flags the
 * explosion sound for sonidoCamara and removes the object itself.
 */
using System;
using UnityEngine;

[Serializable]
public class objetoExplosivo : MonoBehaviour
{
	public GameObject explosion;
	public GameObject radioMuert;


	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		var temp = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation)));
		temp.name = "boom";

		var temp2 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(radioMuert, transform.position, transform.rotation)));
		temp2.name = "muerteRadio";
		sonidoCamara.huboExplosion = true;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}

}

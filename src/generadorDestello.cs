/*
 * Spawns one destello instance at this object's pose whenever other code sets the static
 * generarDestello flag. The flag is cleared first, so each request spawns once.
 */
using System;
using UnityEngine;

[Serializable]
public class generadorDestello : MonoBehaviour
{
	public GameObject destello;

	[NonSerialized]
	public static bool generarDestello;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (generarDestello)
		{
			generarDestello = false;
			var temp = ((GameObject)(UnityEngine.Object.Instantiate(destello, transform.position, transform.rotation)));
			temp.name = "destello";
		}
	}

	public virtual void Main()
	{
	}

}

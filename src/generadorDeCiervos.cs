using System;
using UnityEngine;

[Serializable]
public class generadorDeCiervos : MonoBehaviour
{
	public GameObject ciervo;

	[NonSerialized]
	public static bool generarCiervo;

	public virtual void Update()
	{
		if (generarCiervo)
		{
			// Cleared before spawning, so one dead deer brings one new deer.
			generarCiervo = false;
			var temp = ((GameObject)(UnityEngine.Object.Instantiate(ciervo, transform.position, transform.rotation)));
			temp.name = "ciervo";
		}
	}
}

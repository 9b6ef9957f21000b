/*
 * Removes its object 0.8 seconds after Update requests a delayed Destroy.
 */
using System;
using UnityEngine;

[Serializable]
public class radioMuerte : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, 0.8f);
	}

	public virtual void Main()
	{
	}

}

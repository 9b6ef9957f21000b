/*
 * Turns and moves its object each frame from device tilt or keys. Tilt x beyond a small dead zone
 * and the w and q keys yaw the object, a and z move it along its local forward axis, and rotacion
 * keeps the running yaw total.
 */
using System;
using UnityEngine;

[Serializable]
public class contenedorCamaraMov : MonoBehaviour
{
	public float speed = 200f;
	public float rotacion;

	[NonSerialized]
	public static int velRotacion = 20;

	public virtual void Start()
	{
		// velRotacion is static, so this value is shared by every instance and replaces the
		// default of 20.
		velRotacion = 40;
	}

	public virtual void Update()
	{
		var dir = Vector3.zero;
		dir.x = -Input.acceleration.x;
		dir.y = -Input.acceleration.y;
		dir.z = -Input.acceleration.z;
		if (dir.sqrMagnitude > 1)
		{
			dir.Normalize();
		}
		dir *= Time.deltaTime;
		if (dir.x > 0.001f)
		{
			rotacion -= velRotacion * Time.deltaTime;
			transform.Rotate(0, -velRotacion * Time.deltaTime, 0);
		}
		if (dir.x < -0.001f)
		{
			rotacion += velRotacion * Time.deltaTime;
			transform.Rotate(0, velRotacion * Time.deltaTime, 0);
		}
		if (Input.GetKey("w"))
		{
			rotacion += velRotacion * Time.deltaTime;
			transform.Rotate(0, velRotacion * Time.deltaTime, 0);
		}
		if (Input.GetKey("q"))
		{
			rotacion -= velRotacion * Time.deltaTime;
			transform.Rotate(0, -velRotacion * Time.deltaTime, 0);
		}
		if (Input.GetKey("a"))
		{
			efectoCamaraCamina.x += 25 * Time.deltaTime;
			transform.Translate(0, 0, velRotacion * Time.deltaTime * 0.5f);
		}
		if (Input.GetKey("z"))
		{
			efectoCamaraCamina.x -= 25 * Time.deltaTime;
			transform.Translate(0, 0, -velRotacion * Time.deltaTime * 0.5f);
		}
	}

	public virtual void Main()
	{
	}

}

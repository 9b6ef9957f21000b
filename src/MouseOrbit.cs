/*
 * Orbits the camera around target by mouse: the X and Y axes turn two stored angles, the scroll
 * wheel scales the distance, and the pitch is clamped before the camera is placed at the rotated
 * offset. Start seeds the angles from the current rotation.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float xSpeed;

	public float ySpeed;

	public int yMinLimit;

	public int yMaxLimit;

	public int distanceLimit;

	public int zoomRate;

	private float x;

	private float y;

	public MouseOrbit()
	{
		distance = 10f;
		xSpeed = 250f;
		ySpeed = 120f;
		yMinLimit = -20;
		yMaxLimit = 80;
		distanceLimit = 50;
		zoomRate = 25;
	}

	public virtual void Start()
	{
		Vector3 eulerAngles = transform.eulerAngles;
		x = eulerAngles.y;
		y = eulerAngles.x;
	}

	public virtual void Update()
	{
		if (target)
		{
			x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
			y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
			if (distance <= distanceLimit)
			{
				// The zoom step grows with distance: a scroll of 0.1 over a 0.02 s frame at
				// distance 10 gives 0.1*0.02*25*10 = 0.5 closer.
				distance += -(Input.GetAxis("Mouse ScrollWheel") * Time.deltaTime) * zoomRate * Mathf.Abs(distance);
			}
			else
			{
				distance = distanceLimit;
			}
			y = ClampAngle(y, yMinLimit, yMaxLimit);
			Quaternion rotation = Quaternion.Euler(y, x, 0f);
			Vector3 position = rotation * new Vector3(0f, -2f, -distance) + target.position;
			transform.rotation = rotation;
			transform.position = position;
		}
	}

	/// <summary>
	/// Wraps the angle by one turn at most, then clamps it to the pitch range.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f)
		{
			angle += 360f;
		}
		if (angle > 360f)
		{
			angle -= 360f;
		}
		return Mathf.Clamp(angle, min, max);
	}

	public virtual void Main()
	{
	}

}

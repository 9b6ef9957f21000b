// Stand-in for the Unity engine, not the engine: the vector, rotation, colour and rectangle math
// the game's scripts use, in Unity's conventions.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unity's Vector3 has an == operator that counts vectors within a tiny distance of each other
	/// as equal. This stub defines none, so == does not compile for it, and Equals compares the
	/// fields exactly.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return Mathf.Sqrt(sqrMagnitude); } }

		public void Normalize()
		{
			float m = magnitude;
			this = m > 1e-5f ? this / m : zero;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees about z, then x, then y, as Unity applies them.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion qx = Eje(1, 0, 0, x), qy = Eje(0, 1, 0, y), qz = Eje(0, 0, 1, z);
			return qy * qx * qz;
		}

		static Quaternion Eje(float ax, float ay, float az, float grados)
		{
			float s = Mathf.Sin(grados * Mathf.Deg2Rad * 0.5f);
			return new Quaternion(ax * s, ay * s, az * s, Mathf.Cos(grados * Mathf.Deg2Rad * 0.5f));
		}

		/// <summary>The angles that Euler turns back into this rotation, each in 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float senX = Mathf.Clamp(2 * (w * x - y * z), -1, 1);
				float ax = (float)Math.Asin(senX) * Mathf.Rad2Deg;
				float ay = Mathf.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y)) * Mathf.Rad2Deg;
				float az = Mathf.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z)) * Mathf.Rad2Deg;
				return new Vector3(Vuelta(ax), Vuelta(ay), Vuelta(az));
			}
		}

		static float Vuelta(float a) { return ((a % 360) + 360) % 360; }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cruz(u, v) * 2;
			return v + t * q.w + Cruz(u, t);
		}

		static Vector3 Cruz(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	/// <summary>
	/// This stub keeps only a translation, a rotation and a scale, so it can hold only matrices
	/// built by TRS and can only map points through them. Unity's Matrix4x4 holds all sixteen
	/// elements and can also be multiplied by another matrix, inverted and read element by element.
	/// </summary>
	public struct Matrix4x4
	{
		Vector3 traslacion, escala;
		Quaternion rotacion;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { traslacion = pos, rotacion = q, escala = s }; }
		public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1)); } }

		/// <summary>Scales, then rotates, then moves the point.</summary>
		public Vector3 MultiplyPoint(Vector3 p) { return traslacion + rotacion * new Vector3(p.x * escala.x, p.y * escala.y, p.z * escala.z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }

		/// <summary>t is clamped to 0..1.</summary>
		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }

		/// <summary>Goes from 0 up to length and back down, over and over.</summary>
		public static float PingPong(float t, float length)
		{
			float r = t % (2 * length);
			if (r < 0) r += 2 * length;
			return length - Math.Abs(r - length);
		}

		/// <summary>A critically damped spring toward target over about smoothTime seconds, with no overshoot.</summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float dt = Time.deltaTime;
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float k = omega * dt;
			float decae = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
			float cambio = current - target;
			float temp = (currentVelocity + omega * cambio) * dt;
			currentVelocity = (currentVelocity - omega * temp) * decae;
			float salida = target + (cambio + temp) * decae;
			if (target - current > 0 == salida > target)
			{
				salida = target;
				currentVelocity = 0;
			}
			return salida;
		}
	}
}

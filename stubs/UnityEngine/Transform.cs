// Stand-in for the Unity engine, not the engine: a transform with no hierarchy, so every object is
// a root and its local position is its position. Rotations follow Unity's conventions (left-handed,
// Euler angles applied z, then x, then y).
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		/// <summary>Turns about the object's own axes, by degrees.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		/// <summary>Points the forward (z) axis at the target, keeping the world up.</summary>
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float plano = Mathf.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, plano) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}

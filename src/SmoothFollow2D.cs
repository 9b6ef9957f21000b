/// <summary>
/// Eases its own transform toward target on X and Y each frame with SmoothDamp and leaves Z
/// unchanged; Start caches the transform, which Update then relies on.
/// </summary>
[System.Serializable]
public class SmoothFollow2D : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	public float smoothTime;
	private UnityEngine.Transform thisTransform;
	/// <summary>
	/// Per-axis speeds that SmoothDamp reads and writes back, carried from one frame to the next.
	/// </summary>
	private UnityEngine.Vector2 velocity;
	public SmoothFollow2D()
	{
		this.smoothTime = 0.3f;
	}
	
	public virtual void  Start()
	{
		thisTransform = transform;
	}
	
	public virtual void  Update()
	{
		float x = UnityEngine.Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		UnityEngine.Vector3 newPosition = thisTransform.position;
		newPosition.x = x;
		thisTransform.position = newPosition;
		float y = UnityEngine.Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		newPosition = thisTransform.position;
		newPosition.y = y;
		thisTransform.position = newPosition;
	}
}

/// <summary>
/// Spins its object about Y each frame while BOTONERACAMARA.arranco is set, copying that flag into
/// arrancoo each frame.
/// </summary>
[System.Serializable]
public class ROTACIONrueda : UnityEngine.MonoBehaviour
{
	public bool arrancoo;
	public ROTACIONrueda()
	{
	}
	
	public virtual void  Start()
	{
		arrancoo = BOTONERACAMARA.arranco;
	}
	
	public virtual void  Update()
	{
		arrancoo = BOTONERACAMARA.arranco;
		
		
		if (BOTONERACAMARA.arranco)
		{
			transform.Rotate(0, - 10000 * UnityEngine.Time.deltaTime, 0);
		}
	}
}

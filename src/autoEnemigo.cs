/// <summary>
/// Moves a car along its local negative X while BOTONERACAMARA.arranco is set, raising a static
/// speed shared by all instances at a rate chosen by vidasYpuntos.nivel, and publishes its world Z
/// each frame for other scripts.
/// </summary>
[System.Serializable]
public class autoEnemigo : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static float velocidadEnemigo;
	[System.NonSerialized]
	public static float posicionAutoEnemigo;
	public UnityEngine.Transform posicion;
	public autoEnemigo()
	{
	}
	
	public virtual void  Start()
	{
		velocidadEnemigo = 0.1f;
	}
	
	public virtual void  Update()
	{
		posicion = gameObject.transform;
		posicionAutoEnemigo = posicion.position.z;
	
		if (BOTONERACAMARA.arranco)
		{
			// Levels up to 2 gain 0.48 speed per second, levels 3 and 4 gain 0.49, level 5 gains
			// 0.5 and higher levels gain 0.51.
			if (vidasYpuntos.nivel <= 2)
			{
				velocidadEnemigo += 0.48f * UnityEngine.Time.deltaTime;
			}
			if (vidasYpuntos.nivel > 2 && vidasYpuntos.nivel <= 4)
			{
				velocidadEnemigo += 0.49f * UnityEngine.Time.deltaTime;
			}
			if (vidasYpuntos.nivel == 5)
			{
				velocidadEnemigo += 0.5f * UnityEngine.Time.deltaTime;
			}
			if (vidasYpuntos.nivel > 5)
			{
				velocidadEnemigo += 0.51f * UnityEngine.Time.deltaTime;
			}
			transform.Translate(- velocidadEnemigo * UnityEngine.Time.deltaTime * 15, 0, 0);
		}
	}
}

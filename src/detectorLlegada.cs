/// <summary>
/// A trigger that settles a race by whichever car, tagged autoJugador or autoEnemigo, enters first.
/// The first arrival sets its flag, which blocks the other branch. It then zeroes both cars'
/// speeds, sets pararJuego and enables the result banner through habilitoCartel. A player win also
/// raises the level, adds 155 points and adds 100 to the saved money.
/// </summary>
[System.Serializable]
public class detectorLlegada : UnityEngine.MonoBehaviour
{
	public bool detecteJugador;
	public bool detecteEnemigo;
	public bool huboLlegada;
	public detectorLlegada()
	{
	}
	
	public virtual void  Start()
	{
		huboLlegada = false;
		detecteJugador = false;
		detecteEnemigo = false;
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  OnTriggerEnter(UnityEngine.Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "autoJugador")
		{
			if (!detecteEnemigo)
			{
				vidasYpuntos.nivel++;
				vidasYpuntos.puntos += 155;
				detecteJugador = true;
				BOTONERACAMARA.velocidad = 0;
				autoEnemigo.velocidadEnemigo = 0;
				BOTONERACAMARA.pararJuego = true;
				UnityEngine.PlayerPrefs.SetInt("dinero", UnityEngine.PlayerPrefs.GetInt("dinero") + 100);
				vidasYpuntos.premio = 100;
				vidasYpuntos.habilitoCartel = true;
			}
			// Time is frozen on every matching entry, including a later one that the flag has
			// blocked.
			UnityEngine.Time.timeScale = 0;
		}
		if (collisionInfo.gameObject.tag == "autoEnemigo")
		{
			if (!detecteJugador)
			{
				detecteEnemigo = true;
				BOTONERACAMARA.velocidad = 0;
				autoEnemigo.velocidadEnemigo = 0;
				BOTONERACAMARA.pararJuego = true;
				vidasYpuntos.premio = 0;
				vidasYpuntos.habilitoCartel = true;
			}
			UnityEngine.Time.timeScale = 0;
		}
	}
}

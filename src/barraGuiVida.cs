/// <summary>
/// Draws a HUD bar with immediate-mode GUI on an 800 by 480 virtual screen. Update sets the fill
/// cantVida from vidasYpuntos, based on which of soyRPM, soyHabilidad or soyTiempo is set. It also
/// moves two helmet icons along the track from the player's and the enemy car's Z. OnGUI draws the
/// background, the fill, an RPM needle, the icons and the title, all offset from
/// hubicacionHorizBarra and hubicacionVertBarra.
/// </summary>
[System.Serializable]
public class barraGuiVida : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin menuSkin; // The GUI Skin to use 
	public float areaWidth; // width of the GUI area 
	public float areaHeight; // height of the GUI area 
	[System.NonSerialized]
	public static float recibCantVidas;
	public bool soyTiempo;
	public float hubicacionHorizBarra;
	public float hubicacionVertBarra;
	public float anchoBarra;
	public float largobarra;
	public float cantVida;
	public float anchoBordeBarra;
	public UnityEngine.Texture TexturaAbajo;
	public UnityEngine.Texture TexturaArriba;
	public UnityEngine.Texture TexturaBorde;
	public UnityEngine.Texture tipito;
	public bool soyRPM;
	public bool soyHabilidad;
	public string titulo;
	public UnityEngine.Texture senalador;
	public UnityEngine.Texture casco;
	public float hubicacionCasco;
	public UnityEngine.Texture senaladorMeta;
	public UnityEngine.Texture cascoEnem;
	public float hubicacionCascoE;
	public barraGuiVida()
	{
	}
	
	public virtual void  Start()
	{
		
	}
	
	public virtual void  OnGUI()
	{
		// Scaling the GUI matrix by the screen size over 800 by 480 lets the rectangles below use
		// fixed units; on a 1600 by 960 screen each unit covers two pixels.
		float scaleX = UnityEngine.Screen.width / 800f;
		float scaleY = UnityEngine.Screen.height / 480f;
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(scaleX, scaleY, 1));
		UnityEngine.GUI.skin = menuSkin;
		float posXX = UnityEngine.Screen.width * 0 - scaleX * 0.5f;
		float posYY = UnityEngine.Screen.height * 0 - scaleY * 0.05f;
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(posXX, posYY, areaWidth, areaHeight)); //Recuadro generador
		// Sizes are tripled, so a cantVida of 50 fills 150 units against a background of
		// largobarra times 3.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra, hubicacionVertBarra, largobarra * 3, anchoBarra * 3), TexturaAbajo);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra, hubicacionVertBarra, cantVida * 3, anchoBarra * 3), TexturaArriba);
		// The needle starts 10 units past the bar's left edge and moves 25 units right for each
		// unit of RPM.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra + 10 + 25 * BOTONERACAMARA.RPM, hubicacionVertBarra + 5, 40, 20), senalador);//Senalador tacometro
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra - 30, hubicacionVertBarra, 60, 60), tipito);
		UnityEngine.GUI.Label(new UnityEngine.Rect(hubicacionHorizBarra + 10, hubicacionVertBarra + 20, 400, 100), titulo);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra + hubicacionCasco, hubicacionVertBarra, 20, 20), casco);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra + hubicacionCascoE, hubicacionVertBarra + 15, 20, 20), cascoEnem);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra + 400, hubicacionVertBarra + 5, 30, 30), senaladorMeta);//Senalador meta
		UnityEngine.GUILayout.EndArea(); //Fin recuadro generador
	}
	
	public virtual void  Update()
	{
		// Once an offset reaches 410 it stops updating, which keeps the icon next to the goal
		// marker drawn at 400; Z is scaled by 0.3, so Z 1000 gives 300.
		if (!(hubicacionCasco >= 410))
		{
			hubicacionCasco = BOTONERACAMARA.posJugador * 0.3f;
		}
		if (!(hubicacionCascoE >= 410))
		{
			hubicacionCascoE = autoEnemigo.posicionAutoEnemigo * 0.3f;
		}
		// If more than one flag is set, the last assignment wins, so time overrides ability, which
		// overrides RPM.
		if (soyRPM)
		{
			cantVida = 10 * vidasYpuntos.estadoMotor;
		}
		if (soyHabilidad)
		{
			cantVida = vidasYpuntos.habilidad;
		}
		if (soyTiempo)
		{
			cantVida = vidasYpuntos.tiempo;
		}
	}
}

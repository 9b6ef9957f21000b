/// <summary>
/// Shows three stat bars read from PlayerPrefs, plus the saved money, while the static mostrarBarra
/// flag is true. Update reloads the ability, experience and equipment integers each frame and adds
/// fixed offsets to them. OnGUI works on an 800 by 480 virtual screen. It draws a background
/// texture, then three yellow fill bars with their labels, then a frame texture over them.
/// </summary>
[System.Serializable]
public class barraTripleValores : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin menuSkin; // The GUI Skin to use 
	public float areaWidth; // width of the GUI area 
	public float areaHeight; // height of the GUI area 
	[System.NonSerialized]
	public static float recibCantVidas;
	[System.NonSerialized]
	public static bool mostrarBarra;
	public float hubicacionHorizBarra;
	public float hubicacionVertBarra;
	public float anchoBarra;
	public float largobarra;
	public float valorBarra1;
	public float valorBarra2;
	public float valorBarra3;
	[System.NonSerialized]
	public static float valorBarra1Pubico;
	[System.NonSerialized]
	public static float valorBarra2Pubico;
	[System.NonSerialized]
	public static float valorBarra3Pubico;
	public float anchoBordeBarra;
	public UnityEngine.Texture TexturaAbajo;
	public UnityEngine.Texture TexturaArriba;
	public UnityEngine.Texture TexturaCarga1;
	public UnityEngine.Texture tipito;
	public string titulo;
	public barraTripleValores()
	{
	}
	
	public virtual void  OnGUI()
	{
		float scaleX = UnityEngine.Screen.width / 800f;
		float scaleY = UnityEngine.Screen.height / 480f;
		// Same 800 by 480 scaling as the other HUD bars, so every rectangle below uses fixed
		// virtual units.
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(scaleX, scaleY, 1));
		UnityEngine.GUI.skin = menuSkin;
		float posXX = UnityEngine.Screen.width * 0 - scaleX * 0.5f;
		float posYY = UnityEngine.Screen.height * 0 - scaleY * 0.05f;
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(posXX, posYY, areaWidth, areaHeight)); //Recuadro generador
		// GUI.color is global state, so whatever color is left here carries into later GUI calls.
		// It is set back to white only inside the branch below.
		UnityEngine.GUI.color = UnityEngine.Color.yellow;
		if (mostrarBarra)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra, hubicacionVertBarra, largobarra, anchoBarra), TexturaAbajo);
			UnityEngine.GUI.Label(new UnityEngine.Rect(hubicacionHorizBarra - 132, hubicacionVertBarra + 8, 350, 100), "Ability:");
			// Each fill is a third of its value: a saved habilidad of 40 becomes 150 and is drawn
			// 49.5 units wide.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra, hubicacionVertBarra + 8, valorBarra1 * 0.33f, anchoBarra * 0.33f), TexturaCarga1);
			UnityEngine.GUI.Label(new UnityEngine.Rect(hubicacionHorizBarra - 190, hubicacionVertBarra + 45, 350, 100), "Experience:");
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra, hubicacionVertBarra + 42, valorBarra2 * 0.33f, anchoBarra * 0.33f), TexturaCarga1);
			UnityEngine.GUI.Label(new UnityEngine.Rect(hubicacionHorizBarra - 170, hubicacionVertBarra + 80, 350, 100), "Equipment:");
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra, hubicacionVertBarra + 80, valorBarra3 * 0.33f, anchoBarra * 0.33f), TexturaCarga1);
			// This is drawn after the fills so that the frame texture lies on top of them.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(hubicacionHorizBarra, hubicacionVertBarra, largobarra, anchoBarra), TexturaArriba);
			UnityEngine.GUI.Label(new UnityEngine.Rect(hubicacionHorizBarra + 5, hubicacionVertBarra - 20, 350, 100), "Hunter Values");
			UnityEngine.GUI.color = UnityEngine.Color.white;
			// A key that was never saved gives GetInt's default of 0, so the label then reads $ 0.
			UnityEngine.GUI.Label(new UnityEngine.Rect(5, 440, 400, 100), "Money: $ " + UnityEngine.PlayerPrefs.GetInt("dinero"));
		}
		UnityEngine.GUILayout.EndArea(); //Fin recuadro generador
	}
	
	public virtual void  Update()
	{
		// Constant offsets give each bar a base length even at a stored 0: 110 for ability and 125
		// for the other two.
		valorBarra1 = UnityEngine.PlayerPrefs.GetInt("habilidad") + 110;
		valorBarra2 = UnityEngine.PlayerPrefs.GetInt("experiencia") + 125;
		valorBarra3 = UnityEngine.PlayerPrefs.GetInt("equipamiento") + 125;
	}
}

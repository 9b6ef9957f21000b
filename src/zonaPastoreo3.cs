using UnityEngine;

[System.Serializable]
public class zonaPastoreo3 : MonoBehaviour {

	/// <summary>
	/// Where a fleeing deer runs to, written every frame as CiervoAnimaciones does with posicionCiervo.
	/// </summary>
	public static Transform posicion4;

	public void Update(){
		posicion4 = gameObject.transform;
	}
}

using UnityEngine;

[System.Serializable]
public class zonaPastoreo2 : MonoBehaviour {

	/// <summary>
	/// Where a fleeing deer runs to, written every frame as CiervoAnimaciones does with posicionCiervo.
	/// </summary>
	public static Transform posicion3;

	public void Update(){
		posicion3 = gameObject.transform;
	}
}

using UnityEngine;

[System.Serializable]
public class zonaPastoreo1 : MonoBehaviour {

	/// <summary>
	/// Where a fleeing deer runs to, written every frame as CiervoAnimaciones does with posicionCiervo.
	/// </summary>
	public static Transform posicion2;

	public void Update(){
		posicion2 = gameObject.transform;
	}
}

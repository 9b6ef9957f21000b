using UnityEngine;

[System.Serializable]
public class zonaPastoreo : MonoBehaviour {

	/// <summary>
	/// Where a fleeing deer runs to, written every frame as CiervoAnimaciones does with posicionCiervo.
	/// </summary>
	public static Transform posicion;

	public void Update(){
		posicion = gameObject.transform;
	}
}

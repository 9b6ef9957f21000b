/// <summary>
/// Gives this object the lit or unlit texture for its own light, picked by soyRojo, soyAmarillo or
/// soyVerde, according to three static flags that other scripts can toggle. Update also asks for
/// the object to be destroyed after a delay.
/// </summary>
[System.Serializable]
public class semaforo : UnityEngine.MonoBehaviour
{
	public bool soyRojo;
	public bool soyVerde;
	public bool soyAmarillo;
	[System.NonSerialized]
	public static bool rojoPrendido;
	[System.NonSerialized]
	public static bool amarilloPrendido;
	[System.NonSerialized]
	public static bool verdePrendido;
	public UnityEngine.Texture rojoPrendidoTex;
	public UnityEngine.Texture rojoApagTex;
	public UnityEngine.Texture amarilloPrendidoTex;
	public UnityEngine.Texture amarilloApagTex;
	public UnityEngine.Texture verdePrendidoTex;
	public UnityEngine.Texture verdeApagTex;
	public semaforo()
	{
	}
	
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		// Requests destruction of this object with an 8 second delay; the request is repeated
		// every frame.
		UnityEngine.Object.Destroy(gameObject, 8);
		// The three checks are independent, so if more than one flag is set, the green texture,
		// applied last, is the one that stays.
		if (soyRojo)
		{
			if (rojoPrendido)
			{
				renderer.material.mainTexture = rojoPrendidoTex;
			}
			else
			{
				renderer.material.mainTexture = rojoApagTex;
			}
		}
		if (soyAmarillo)
		{
			if (amarilloPrendido)
			{
				renderer.material.mainTexture = amarilloPrendidoTex;
			}
			else
			{
				renderer.material.mainTexture = amarilloApagTex;
			}
		}
		if (soyVerde)
		{
			if (verdePrendido)
			{
				renderer.material.mainTexture = verdePrendidoTex;
			}
			else
			{
				renderer.material.mainTexture = verdeApagTex;
			}
		}
	}
}

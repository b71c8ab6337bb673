/// <summary>
/// Subtracts 10 from the shared VidaEnemigo health each time this object's collider hits one tagged
/// Player.
/// </summary>
public class destruir : UnityEngine.MonoBehaviour
{
	private Reset script_reset;
	public virtual void Awake()
	{
		script_reset = (Reset)GetComponent(typeof(Reset));
	}
	public virtual void OnCollisionEnter(UnityEngine.Collision objetoGolpeado)
	{
		if (objetoGolpeado.gameObject.tag == "Player")
		{
			VidaEnemigo.vida -= 10;
			UnityEngine.Debug.Log("choco");
		}
	}
}

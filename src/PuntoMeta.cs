/// <summary>
/// Adds one to the shared ControlPuntoMeta lap count whenever a Player-tagged collider enters this
/// trigger.
/// </summary>
public class PuntoMeta : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter(UnityEngine.Collider objetoGolpeado)
	{
		if (objetoGolpeado.tag == "Player")
		{
			ControlPuntoMeta.puntuacion += 1;
			UnityEngine.Debug.Log("Sumo: 1");
		}
	}
}

/// <summary>
/// On every enable, sends the Rigidbody along world negative X at velocidad.
/// </summary>
public class Meteorito : UnityEngine.MonoBehaviour
{
	public float velocidad;
	public virtual void OnEnable()
	{
		GetComponent<UnityEngine.Rigidbody>().velocity = ((-UnityEngine.Vector3.right) * velocidad);
	}
}

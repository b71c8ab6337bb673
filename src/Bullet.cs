/// <summary>
/// Launches the object along its own forward axis at velocidad each time it is enabled.
/// </summary>
public class Bullet : UnityEngine.MonoBehaviour
{
	public float velocidad;
	public virtual void OnEnable()
	{
		GetComponent<UnityEngine.Rigidbody>().velocity = transform.TransformDirection(new UnityEngine.Vector3(0f, 0f, velocidad));
	}
}

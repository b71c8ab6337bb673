/// <summary>
/// Swings the object along X about its starting X as a sine wave of time, with rate velocidad and
/// amplitude rango.
/// </summary>
public class MovimientoPeriodico : UnityEngine.MonoBehaviour
{
	public float velocidad;
	public float rango;
	private UnityEngine.Vector3 posicion_inicial;
	public MovimientoPeriodico()
	{
		posicion_inicial = UnityEngine.Vector3.zero;
	}
	public virtual void Start()
	{
		posicion_inicial = transform.position;
	}
	public virtual void Update()
	{
		// E.g. start x 2, rango 3: x ranges from -1 to 5.
		float nueva_posicion = UnityEngine.Mathf.Sin(UnityEngine.Time.time * velocidad) * rango + posicion_inicial.x;
		UnityEngine.Vector3 posicion = transform.position;
		posicion.x = nueva_posicion;
		transform.position = posicion;
	}
}

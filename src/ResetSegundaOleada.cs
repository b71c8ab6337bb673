/*
 * Times out objects from the PoolManager2 pool: tiempo_de_vida seconds after Start or the latest
 * RestaurarTiempoDesactivar, Resetear stops the Rigidbody, parks the object under its reset point
 * with zero local rotation and disables it, destroying it when no point was set.
 */
using System;
public class ResetSegundaOleada : UnityEngine.MonoBehaviour
{
	private UnityEngine.Transform punto_reset;
	public float tiempo_de_vida;
	private float tiempo_desactivar;
	public virtual void Start()
	{
		tiempo_desactivar = tiempo_de_vida + UnityEngine.Time.time;
	}
	public virtual void Update()
	{
		if (UnityEngine.Time.time > tiempo_desactivar)
		{
			Resetear();
		}
	}
	public virtual void Resetear()
	{
		if (GetComponent<UnityEngine.Rigidbody>())
		{
			GetComponent<UnityEngine.Rigidbody>().velocity = UnityEngine.Vector3.zero;
		}
		if (punto_reset == null)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			transform.position = punto_reset.position;
			transform.parent = punto_reset.transform;
		}
		// Clearing each Euler axis in turn leaves the local rotation at zero on all three.
		UnityEngine.Vector3 angulos = transform.localEulerAngles;
		angulos.x = 0f;
		transform.localEulerAngles = angulos;
		angulos = transform.localEulerAngles;
		angulos.y = 0f;
		transform.localEulerAngles = angulos;
		angulos = transform.localEulerAngles;
		angulos.z = 0f;
		transform.localEulerAngles = angulos;
		gameObject.SetActive(false);
	}
	public virtual void EstablecerPuntoReset(UnityEngine.GameObject p)
	{
		punto_reset = p.transform;
	}
	public virtual void RestaurarTiempoDesactivar()
	{
		tiempo_desactivar = tiempo_de_vida + UnityEngine.Time.time;
	}
}

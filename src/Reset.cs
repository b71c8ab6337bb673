/*
 * Gives a pooled object a limited active life: once tiempo_de_vida seconds pass after Start or the
 * last RestaurarTiempoDesactivar, Resetear halts its Rigidbody, returns it under the point set by
 * EstablecerPuntoReset, zeroes its local rotation and deactivates it; with no point set the object
 * is destroyed.
 */
using System;
public class Reset : UnityEngine.MonoBehaviour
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
	/// <summary>
	/// The pool calls this before each reactivation, since Start runs only once per object.
	/// </summary>
	public virtual void RestaurarTiempoDesactivar()
	{
		tiempo_desactivar = tiempo_de_vida + UnityEngine.Time.time;
	}
}

/*
 * Builds two fixed pools of 18 objects each, bullets and meteors, at startup and hands out
 * inactive ones on request. Each pooled object is parented under its instantiation point, told by
 * its Reset component to return there, and deactivated. An Activar call takes the first inactive
 * entry, restarts its lifetime timer, detaches it, places it at the given point's position and
 * rotation, and enables it so its OnEnable handlers run. Reset later parks it back and deactivates
 * it, freeing the slot.
 */
using System;
public class PoolManager : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject prefab_bullet_0;
	public UnityEngine.GameObject prefab_meteorito_0;
	public UnityEngine.GameObject punto_instanciacion_bullets_0;
	public UnityEngine.GameObject punto_instanciacion_meteoritos_0;
	private UnityEngine.GameObject[] array_bullets_0;
	private UnityEngine.GameObject[] array_meteoritos_0;
	public virtual void Awake()
	{
		InstanciarBullets_0_Pool();
		InstanciarMeteoritos_0_Pool();
	}
	/// <summary>
	/// If all 18 are active, nothing is spawned and the request is dropped.
	/// </summary>
	public virtual void ActivarBullet_0(UnityEngine.GameObject punto)
	{
		for (int i = 0; i < array_bullets_0.Length; i++)
		{
			if (!(array_bullets_0[i].activeSelf))
			{
				((Reset)array_bullets_0[i].GetComponent(typeof(Reset))).RestaurarTiempoDesactivar();
				// Unparenting keeps the object from following the instantiation point; position
				// and rotation are set before SetActive so OnEnable sees the final pose.
				array_bullets_0[i].transform.parent = null;
				array_bullets_0[i].transform.position = punto.transform.position;
				array_bullets_0[i].transform.rotation = punto.transform.rotation;
				array_bullets_0[i].SetActive(true);
				break;
			}
		}
	}
	public virtual void ActivarMeteorito_0(UnityEngine.GameObject punto)
	{
		for (int i = 0; i < array_meteoritos_0.Length; i++)
		{
			if (!(array_meteoritos_0[i].activeSelf))
			{
				((Reset)array_meteoritos_0[i].GetComponent(typeof(Reset))).RestaurarTiempoDesactivar();
				array_meteoritos_0[i].transform.parent = null;
				array_meteoritos_0[i].transform.position = punto.transform.position;
				array_meteoritos_0[i].transform.rotation = punto.transform.rotation;
				array_meteoritos_0[i].SetActive(true);
				break;
			}
		}
	}
	public virtual void InstanciarBullets_0_Pool()
	{
		// A UnityScript array of length 18 converted to a GameObject array of empty slots, filled
		// below.
		array_bullets_0 = (UnityEngine.GameObject[])(new UnityScript.Lang.Array(18)).ToBuiltin(typeof(UnityEngine.GameObject));
		for (int i = 0; i < array_bullets_0.Length; i++)
		{
			array_bullets_0[i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_bullet_0, punto_instanciacion_bullets_0.transform.position, punto_instanciacion_bullets_0.transform.rotation);
			array_bullets_0[i].transform.parent = punto_instanciacion_bullets_0.transform;
			((Reset)array_bullets_0[i].GetComponent(typeof(Reset))).EstablecerPuntoReset(punto_instanciacion_bullets_0);
			array_bullets_0[i].SetActive(false);
		}
	}
	public virtual void InstanciarMeteoritos_0_Pool()
	{
		array_meteoritos_0 = (UnityEngine.GameObject[])(new UnityScript.Lang.Array(18)).ToBuiltin(typeof(UnityEngine.GameObject));
		for (int i = 0; i < array_meteoritos_0.Length; i++)
		{
			array_meteoritos_0[i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_meteorito_0, punto_instanciacion_meteoritos_0.transform.position, punto_instanciacion_meteoritos_0.transform.rotation);
			array_meteoritos_0[i].transform.parent = punto_instanciacion_meteoritos_0.transform;
			((Reset)array_meteoritos_0[i].GetComponent(typeof(Reset))).EstablecerPuntoReset(punto_instanciacion_meteoritos_0);
			array_meteoritos_0[i].SetActive(false);
		}
	}
}

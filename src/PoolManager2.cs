/*
 * Pools 18 copies of prefab_Especial_0 the same way PoolManager pools bullets: built at Awake,
 * parked inactive under punto_instanciacion_Especial_0 with ResetSegundaOleada told to return them
 * there, and handed out by ActivarEspecial_0 from the first inactive slot.
 */
using System;
public class PoolManager2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject prefab_Especial_0;
	public UnityEngine.GameObject punto_instanciacion_Especial_0;
	private UnityEngine.GameObject[] array_Especial_0;
	public virtual void Awake()
	{
		InstanciarEspecial_0_Pool();
	}
	/// <summary>
	/// Drops the request when all 18 are active; otherwise the chosen object gets a fresh lifetime,
	/// leaves its parent and takes the point's pose before being enabled, so OnEnable sees that
	/// pose.
	/// </summary>
	public virtual void ActivarEspecial_0(UnityEngine.GameObject punto)
	{
		for (int i = 0; i < array_Especial_0.Length; i++)
		{
			if (!(array_Especial_0[i].activeSelf))
			{
				((ResetSegundaOleada)array_Especial_0[i].GetComponent(typeof(ResetSegundaOleada))).RestaurarTiempoDesactivar();
				array_Especial_0[i].transform.parent = null;
				array_Especial_0[i].transform.position = punto.transform.position;
				array_Especial_0[i].transform.rotation = punto.transform.rotation;
				array_Especial_0[i].SetActive(true);
				break;
			}
		}
	}
	public virtual void InstanciarEspecial_0_Pool()
	{
		array_Especial_0 = (UnityEngine.GameObject[])(new UnityScript.Lang.Array(18)).ToBuiltin(typeof(UnityEngine.GameObject));
		for (int i = 0; i < array_Especial_0.Length; i++)
		{
			array_Especial_0[i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab_Especial_0, punto_instanciacion_Especial_0.transform.position, punto_instanciacion_Especial_0.transform.rotation);
			array_Especial_0[i].transform.parent = punto_instanciacion_Especial_0.transform;
			((ResetSegundaOleada)array_Especial_0[i].GetComponent(typeof(ResetSegundaOleada))).EstablecerPuntoReset(punto_instanciacion_Especial_0);
			array_Especial_0[i].SetActive(false);
		}
	}
}

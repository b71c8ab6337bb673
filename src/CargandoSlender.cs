/// <summary>
/// Waits two seconds after start, then loads the scene named in NombreEscenaACargar.
/// </summary>
public class CargandoSlender : UnityEngine.MonoBehaviour
{
	public string NombreEscenaACargar;
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(2f);
		UnityEngine.Application.LoadLevel(NombreEscenaACargar);
	}
}

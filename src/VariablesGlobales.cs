/// <summary>
/// Holds one static integer score, shared instead of per instance.
/// </summary>
public class VariablesGlobales : UnityEngine.MonoBehaviour
{
	public static int puntuacion;
}

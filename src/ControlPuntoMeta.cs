/// <summary>
/// Zeroes the static lap count at start, loads the best stored under key Puntos, and on each GUI
/// pass labels laps and saves the larger of the two.
/// </summary>
public class ControlPuntoMeta : UnityEngine.MonoBehaviour
{
	public static int puntuacion;
	public static int puntuacionMaxima;
	public string Puntos;
	public UnityEngine.GUISkin guiSkin;
	public float puntos;
	public virtual void Start()
	{
		puntuacion = 0;
		puntuacionMaxima = UnityEngine.PlayerPrefs.GetInt(Puntos);
	}
	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = guiSkin;
		UnityEngine.GUI.Label(new UnityEngine.Rect(20f, 20f, 100f, 20f), ("Laps: " + puntuacion));
		UnityEngine.PlayerPrefs.SetInt(Puntos, UnityEngine.Mathf.Max(puntuacion, puntuacionMaxima));
	}
}

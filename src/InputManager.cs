/// <summary>
/// Reads the Horizontal and Vertical axes and the left mouse button in Update and caches them, so
/// Avion and other readers get them through the getters instead of polling Input.
/// </summary>
public class InputManager : UnityEngine.MonoBehaviour
{
	private float input_eje_horizontal;
	private float input_eje_vertical;
	private bool input_boton_disparo;
	public virtual float GetInputEjeHorizontal()
	{
		return input_eje_horizontal;
	}
	public virtual float GetInputEjeVertical()
	{
		return input_eje_vertical;
	}
	public virtual bool GetInputBotonDisparo()
	{
		return input_boton_disparo;
	}
	public virtual void Update()
	{
		input_eje_horizontal = UnityEngine.Input.GetAxis("Horizontal");
		input_eje_vertical = UnityEngine.Input.GetAxis("Vertical");
		input_boton_disparo = UnityEngine.Input.GetMouseButton(0);
	}
}

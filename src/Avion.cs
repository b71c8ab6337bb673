/// <summary>
/// Each frame moves the CharacterController by the axis values cached in the GameLogic object's
/// InputManager, times speed and frame time.
/// </summary>
public class Avion : UnityEngine.MonoBehaviour
{
	public float speed;
	private UnityEngine.CharacterController controller;
	private InputManager script_input_manager;
	public virtual void Awake()
	{
		script_input_manager = (InputManager)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(InputManager));
		controller = (UnityEngine.CharacterController)GetComponent(typeof(UnityEngine.CharacterController));
	}
	public virtual void Update()
	{
		// Z is fixed at 0, keeping motion in the XY plane.
		controller.Move(new UnityEngine.Vector3(script_input_manager.GetInputEjeHorizontal(), script_input_manager.GetInputEjeVertical(), 0f) * UnityEngine.Time.deltaTime * speed);
	}
}

/// <summary>
/// Loads the Loading scene when the first touch begins inside the BotonMenu texture; only touch
/// index 0 is tested.
/// </summary>
public class Jugar : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture BotonMenu;
	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
			{
				if (BotonMenu.HitTest(UnityEngine.Input.GetTouch(0).position))
				{
					UnityEngine.Debug.Log("Click");
					UnityEngine.Application.LoadLevel("Loading");
				}
			}
		}
	}
}

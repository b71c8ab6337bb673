/// <summary>
/// Fires a pooled bullet from punto_disparo through the PoolManager while a touch is on the
/// BotonMenu texture, with a cooldown chosen by the ActivarArma preference read at Start: 0.5 s for
/// 0, 0.2 s for 1, 0.9 s for 2, 1 s for 3; any other value never fires.
/// </summary>
public class disparador : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject punto_disparo;
	public float fire_rate;
	public float next_fire_time;
	private PoolManager script_pool_manager;
	private InputManager script_input_manager;
	public int ActivarArma;
	public UnityEngine.GUITexture BotonMenu;
	public virtual void Start()
	{
		// Read once here; later changes to the preference aren't seen by this instance.
		ActivarArma = UnityEngine.PlayerPrefs.GetInt("ActivarArma");
		script_pool_manager = (PoolManager)UnityEngine.GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
	}
	public virtual void Update()
	{
		// Each touch is tested against the fire button, and fires only once it has moved past
		// Began.
		for (int i = 0; i < UnityEngine.Input.touchCount; i++)
		{
			// Only the first qualifying touch in a frame fires, since it pushes next_fire_time
			// past the current time for the rest.
			if (ActivarArma == 0)
			{
				if (UnityEngine.Input.touchCount > 0)
				{
					// Moved, Stationary, Ended and Canceled all come after Began in the enum, so a
					// lifting finger can still fire.
					if (UnityEngine.Input.GetTouch(i).phase > UnityEngine.TouchPhase.Began)
					{
						// E.g. in mode 1, a shot at time 3.0 blocks the next until time passes
						// 3.2.
						if ((BotonMenu.HitTest(UnityEngine.Input.GetTouch(i).position)) && (UnityEngine.Time.time > next_fire_time))
						{
							script_pool_manager.ActivarBullet_0(punto_disparo);
							next_fire_time = UnityEngine.Time.time + 0.5f;
						}
					}
				}
			}
			else
			{
				if (ActivarArma == 1)
				{
					if (UnityEngine.Input.touchCount > 0)
					{
						if (UnityEngine.Input.GetTouch(i).phase > UnityEngine.TouchPhase.Began)
						{
							if ((BotonMenu.HitTest(UnityEngine.Input.GetTouch(i).position)) && (UnityEngine.Time.time > next_fire_time))
							{
								script_pool_manager.ActivarBullet_0(punto_disparo);
								next_fire_time = UnityEngine.Time.time + 0.2f;
							}
						}
					}
				}
				else
				{
					if (ActivarArma == 2)
					{
						if (UnityEngine.Input.touchCount > 0)
						{
							if (UnityEngine.Input.GetTouch(i).phase > UnityEngine.TouchPhase.Began)
							{
								if ((BotonMenu.HitTest(UnityEngine.Input.GetTouch(i).position)) && (UnityEngine.Time.time > next_fire_time))
								{
									script_pool_manager.ActivarBullet_0(punto_disparo);
									next_fire_time = UnityEngine.Time.time + 0.9f;
								}
							}
						}
					}
					else
					{
						if (ActivarArma == 3)
						{
							if (UnityEngine.Input.touchCount > 0)
							{
								if (UnityEngine.Input.GetTouch(i).phase > UnityEngine.TouchPhase.Began)
								{
									if ((BotonMenu.HitTest(UnityEngine.Input.GetTouch(i).position)) && (UnityEngine.Time.time > next_fire_time))
									{
										script_pool_manager.ActivarBullet_0(punto_disparo);
										next_fire_time = UnityEngine.Time.time + 1f;
									}
								}
							}
						}
					}
				}
			}
		}
	}
}

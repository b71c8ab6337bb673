/// <summary>
/// Asks the PoolManager, found by object name, to launch one meteor from punto_disparo at most once
/// every fire_rate seconds.
/// </summary>
public class GeneradorMeteoritos : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject punto_disparo;
	public float fire_rate;
	private float next_fire_time;
	private PoolManager script_pool_manager;
	public virtual void Awake()
	{
		script_pool_manager = (PoolManager)UnityEngine.GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
	}
	public virtual void Update()
	{
		// next_fire_time starts at 0, so spawning begins right away.
		if (UnityEngine.Time.time > next_fire_time)
		{
			script_pool_manager.ActivarMeteorito_0(punto_disparo);
			next_fire_time = UnityEngine.Time.time + fire_rate;
		}
	}
}

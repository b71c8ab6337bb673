/// <summary>
/// Counts hits from triggers tagged balaJugador; each hit adds puntos to the static
/// controllerRespawn score and one saved gold, and once the count reaches a limit picked by the
/// ActivarArma preference, read in Awake, the object is sent back through its Reset component.
/// </summary>
public class MuerteEnemigo : UnityEngine.MonoBehaviour
{
	private Reset script_reset;
	public int puntos;
	public int numeroParaDestruir;
	private int count;
	public int gold;
	public int ActivarArma;
	public virtual void Awake()
	{
		script_reset = (Reset)GetComponent(typeof(Reset));
		Main();
	}
	public virtual void Start()
	{
		count = 0;
		gold = UnityEngine.PlayerPrefs.GetInt("gold");
	}
	public virtual void GoldPickUp(int goldPickUpAmount)
	{
		gold += goldPickUpAmount;
		UnityEngine.PlayerPrefs.SetInt("gold", gold);
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "balaJugador")
		{
			count++;
			controllerRespawn.puntuacion += puntos;
			Cantidad();
			// SendMessage reaches GoldPickUp on this object, so gold rises by one and is saved.
			SendMessage("GoldPickUp", 1);
			UnityEngine.Debug.Log("Entro");
		}
	}
	/// <summary>
	/// Limits by ActivarArma: 0 resets on the first hit, 1 after 10, 2 and 3 after 5; mode 3 also
	/// adds one extra score point per hit. Other values never reset.
	/// </summary>
	public virtual void Cantidad()
	{
		if (ActivarArma == 0)
		{
			if (count >= 1)
			{
				script_reset.Resetear();
			}
		}
		else
		{
			if (ActivarArma == 1)
			{
				if (count >= 10)
				{
					script_reset.Resetear();
				}
			}
			else
			{
				if (ActivarArma == 2)
				{
					if (count >= 5)
					{
						script_reset.Resetear();
					}
				}
				else
				{
					if (ActivarArma == 3)
					{
						if (count >= 5)
						{
							script_reset.Resetear();
						}
						controllerRespawn.puntuacion += 1;
					}
				}
			}
		}
	}
	public virtual void _Start()
	{
		count = 0;
	}
	/// <summary>
	/// Clears count at 10 in modes 0 and 1 and at 5 in modes 2 and 3.
	/// </summary>
	public virtual void Update()
	{
		if (ActivarArma == 0)
		{
			if (count >= 10)
			{
				_Start();
			}
		}
		else
		{
			if (ActivarArma == 1)
			{
				if (count >= 10)
				{
					_Start();
				}
			}
			else
			{
				if (ActivarArma == 2)
				{
					if (count >= 5)
					{
						_Start();
					}
				}
				else
				{
					if (ActivarArma == 3)
					{
						if (count >= 5)
						{
							_Start();
						}
					}
				}
			}
		}
	}
	public virtual void Main()
	{
		ActivarArma = UnityEngine.PlayerPrefs.GetInt("ActivarArma");
	}
}

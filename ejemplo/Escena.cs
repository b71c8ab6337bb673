/// <summary>
/// One scene of the game, built as the editor would hold it: the objects, their components and
/// their inspector fields. The example and the tests both play it.
/// </summary>
public class Escena
{
	/// <summary>
	/// References that Program and the tests use after Construir returns; every other object is
	/// reached through Host.Objects or GameObject.Find by its name.
	/// </summary>
	public UnityEngine.GameObject nave;
	public UnityEngine.GameObject enemigo;
	public UnityEngine.GameObject meta;
	public UnityEngine.GameObject punto_especial;
	public UnityEngine.GUITexture boton_disparo;
	public UnityEngine.GUITexture boton_menu;
	public PoolManager2 pool_especial;
	/// <summary>
	/// Starts from an empty engine whose stored weapon ("ActivarArma") is arma.
	/// </summary>
	public static Escena Construir(int arma)
	{
		// Host.Reset also empties PlayerPrefs, so the weapon has to be stored after this call;
		// stored before it, it would be wiped and read back as 0.
		UnityEngine.Host.Reset();
		UnityEngine.PlayerPrefs.SetInt("ActivarArma", arma);
		Escena e = new Escena();
		// Host.Run visits active objects in Host.Objects order, which is the order of these Objeto
		// calls, so this order decides whose Awake, Start and Update run first within a frame.
		Objeto("GameLogic", 0f, 0f).AddComponent<InputManager>();

		PoolManager pool = Objeto("PoolManager", 0f, -20f).AddComponent<PoolManager>();
		pool.punto_instanciacion_bullets_0 = Objeto("PuntoBullets", 0f, -20f);
		pool.punto_instanciacion_meteoritos_0 = Objeto("PuntoMeteoritos", 20f, -20f);
		pool.prefab_bullet_0 = Prefab("Bala", 1.5f);
		// The enemy's trigger reacts to this tag: the tests score a hit for a collider tagged
		// "balaJugador" and nothing for one tagged "Player".
		pool.prefab_bullet_0.tag = "balaJugador";
		pool.prefab_bullet_0.AddComponent<Bullet>().velocidad = 20f;
		pool.prefab_meteorito_0 = Prefab("Meteorito", 4f);
		pool.prefab_meteorito_0.AddComponent<Meteorito>().velocidad = 5f;
		pool.prefab_meteorito_0.AddComponent<destruir>();

		e.pool_especial = Objeto("PoolManager2", 0f, -30f).AddComponent<PoolManager2>();
		e.pool_especial.punto_instanciacion_Especial_0 = Objeto("PuntoEspeciales", 0f, -30f);
		// Built with Objeto rather than Prefab, so it has a Rigidbody but no Collider, and a
		// ResetSegundaOleada in place of a Reset.
		e.pool_especial.prefab_Especial_0 = Objeto("Especial", 0f, -30f);
		// Host.Run only wakes, moves and updates active objects, so a prefab that is off stays
		// asleep and still; Instantiate copies that off state to its clones.
		e.pool_especial.prefab_Especial_0.SetActive(false);
		e.pool_especial.prefab_Especial_0.AddComponent<UnityEngine.Rigidbody>();
		e.pool_especial.prefab_Especial_0.AddComponent<ResetSegundaOleada>().tiempo_de_vida = 3f;
		e.punto_especial = Objeto("PuntoEspecial", 15f, 5f);

		e.nave = Objeto("Nave", 0f, 0f);
		e.nave.tag = "Player";
		e.nave.AddComponent<UnityEngine.Collider>();
		e.nave.AddComponent<UnityEngine.CharacterController>();
		e.nave.AddComponent<Avion>().speed = 4f;
		disparador arma_nave = e.nave.AddComponent<disparador>();
		arma_nave.punto_disparo = Objeto("PuntoDisparo", 1f, 0f);
		// A 90 degree turn about y takes the point's z axis onto +x; the tests expect bullets at
		// speed 20 to fly along (20, 0, 0).
		arma_nave.punto_disparo.transform.rotation = UnityEngine.Quaternion.Euler(0f, 90f, 0f);
		// The parent setter keeps the world pose, so the point stays at (1, 0, 0) and from then on
		// moves with the ship.
		arma_nave.punto_disparo.transform.parent = e.nave.transform;
		// Its left edge is at 500, so the button covers x from 500 to 600 and Tocar presses it at
		// (550, 50).
		e.boton_disparo = Boton("BotonDisparo", 500f);
		arma_nave.BotonMenu = e.boton_disparo;

		GeneradorMeteoritos generador = Objeto("Generador", 0f, 0f).AddComponent<GeneradorMeteoritos>();
		generador.punto_disparo = Objeto("AparicionMeteoritos", 20f, 0f);
		generador.fire_rate = 0.5f;

		e.enemigo = Objeto("Enemigo", 10f, 2f);
		e.enemigo.AddComponent<Reset>().tiempo_de_vida = 1000f;
		e.enemigo.AddComponent<MuerteEnemigo>().puntos = 10;
		MovimientoPeriodico movimiento = e.enemigo.AddComponent<MovimientoPeriodico>();
		movimiento.velocidad = 2f;
		movimiento.rango = 3f;

		UnityEngine.GameObject hud = Objeto("HUD", 0f, 0f);
		// These strings are the PlayerPrefs keys for the best score and the best lap count, which
		// the tests and Program read back.
		hud.AddComponent<controllerRespawn>().Puntos = "MejorPuntuacion";
		hud.AddComponent<ControlPuntoMeta>().Puntos = "MejorVueltas";
		e.meta = Objeto("Meta", 30f, 0f);
		e.meta.AddComponent<PuntoMeta>();

		VidaEnemigo vida = Objeto("Vida", 0f, 0f).AddComponent<VidaEnemigo>();
		// The textures carry only a name, and the tests follow the health bar by that name, from
		// v100 down to v00.
		vida.v100 = Textura("v100");
		vida.v80 = Textura("v80");
		vida.v60 = Textura("v60");
		vida.v40 = Textura("v40");
		vida.v20 = Textura("v20");
		vida.v00 = Textura("v00");
		// Names the BarraVida object made on the next line, the one whose GUITexture the tests
		// read; GameObject.Find only finds it while it is active.
		vida.nombreEscena = "BarraVida";
		Objeto("BarraVida", 0f, 0f).AddComponent<UnityEngine.GUITexture>();

		e.boton_menu = Boton("BotonMenu", 0f);
		e.boton_menu.gameObject.AddComponent<Jugar>().BotonMenu = e.boton_menu;
		Objeto("Cargando", 0f, 0f).AddComponent<CargandoSlender>().NombreEscenaACargar = "Nivel1";
		return e;
	}
	/// <summary>
	/// The GameObject constructor adds the object to Host.Objects, so the object takes part in
	/// frames from its creation; z is always 0.
	/// </summary>
	public static UnityEngine.GameObject Objeto(string nombre, float x, float y)
	{
		UnityEngine.GameObject o = new UnityEngine.GameObject(nombre);
		o.transform.position = new UnityEngine.Vector3(x, y, 0f);
		return o;
	}
	/// <summary>
	/// A pooled object's prefab, kept off: a Rigidbody, a Collider and a Reset.
	/// </summary>
	private static UnityEngine.GameObject Prefab(string nombre, float tiempo_de_vida)
	{
		// Prefabs sit at y = -50, away from the play area, besides being switched off.
		UnityEngine.GameObject o = Objeto(nombre, 0f, -50f);
		o.SetActive(false);
		o.AddComponent<UnityEngine.Rigidbody>();
		o.AddComponent<UnityEngine.Collider>();
		// Lifetime in seconds: 1.5 for bullets and 4 for meteors. The tests expect a bullet still
		// on after about 1.44 s and back under its spawn point by 1.64 s.
		o.AddComponent<Reset>().tiempo_de_vida = tiempo_de_vida;
		return o;
	}
	/// <summary>
	/// A 100 x 100 pixel screen button whose left edge is at x.
	/// </summary>
	private static UnityEngine.GUITexture Boton(string nombre, float x)
	{
		UnityEngine.GUITexture boton = Objeto(nombre, 0f, 0f).AddComponent<UnityEngine.GUITexture>();
		// The hit area is x to x + 100 by 0 to 100 in pixels, because Rect.Contains excludes the
		// right and top edges.
		boton.pixelInset = new UnityEngine.Rect(x, 0f, 100f, 100f);
		return boton;
	}
	/// <summary>
	/// Blank placeholder art.
	/// </summary>
	private static UnityEngine.Texture2D Textura(string nombre)
	{
		UnityEngine.Texture2D t = new UnityEngine.Texture2D();
		t.name = nombre;
		return t;
	}
	/// <summary>
	/// The objects in play that carry a T: pooled ones that are on, not the prefabs.
	/// </summary>
	public static System.Collections.Generic.List<UnityEngine.GameObject> EnJuego<T>() where T : UnityEngine.Component
	{
		// activeSelf excludes the prefabs and any pooled object that is off, and Destroy removes
		// an object from Host.Objects. The list keeps creation order, so [0] is the oldest object.
		return UnityEngine.Host.Objects.FindAll(o => o.activeSelf && o.GetComponent<T>() != null);
	}
	public static void Tocar(UnityEngine.TouchPhase fase, UnityEngine.GUITexture boton)
	{
		UnityEngine.Touch toque = new UnityEngine.Touch();
		toque.phase = fase;
		// Presses the button's centre: x + 50 and y 50. The one touch replaces any others and
		// stays in place until it is reassigned, so every later frame sees it again.
		toque.position = new UnityEngine.Vector2(boton.pixelInset.x + 50f, 50f);
		UnityEngine.Input.touches = new UnityEngine.Touch[] { toque };
	}
}

// One test a job of ../shared/jobs.md, each on the example's scene. The engine stand-in's state
// is static, so the tests run one at a time and each builds a fresh scene.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds a fresh scene; Reglas reuses Disparar and Golpear.
/// </summary>
public class Trabajos
{
	/// <summary>
	/// Runs the first frame with the touch on the button in Began, then holds it there as Moved.
	/// </summary>
	internal static void Disparar(Escena e)
	{
		Escena.Tocar(UnityEngine.TouchPhase.Began, e.boton_disparo);
		UnityEngine.Host.Run(0.02f);
		// Leaves the touch held as Moved, so every later frame sees the finger still on the
		// button.
		Escena.Tocar(UnityEngine.TouchPhase.Moved, e.boton_disparo);
	}
	/// <summary>
	/// Delivers to the object a trigger from a collider tagged etiqueta.
	/// </summary>
	internal static void Golpear(UnityEngine.GameObject objeto, string etiqueta)
	{
		// Each call adds a new object at the origin, and that object stays in the scene; only its
		// tag matters to the receiver.
		UnityEngine.GameObject otro = Escena.Objeto("Otro", 0f, 0f);
		otro.tag = etiqueta;
		// SendMessage hands the Collider to OnTriggerEnter as its argument.
		objeto.SendMessage("OnTriggerEnter", otro.AddComponent<UnityEngine.Collider>());
	}

	[Xunit.Fact]
	public void ShipFliesByTheAxes()
	{
		Escena e = Escena.Construir(0);
		UnityEngine.Input.axes["Horizontal"] = 1f;
		UnityEngine.Input.axes["Vertical"] = -0.5f;
		// 50 frames at speed 4: x gets 4 × 1 × 1 s = 4 and y gets 4 × -0.5 × 1 s = -2.
		UnityEngine.Host.Run(1f);
		Xunit.Assert.Equal(4f, e.nave.transform.position.x, 2);
		Xunit.Assert.Equal(-2f, e.nave.transform.position.y, 2);
	}

	[Xunit.Fact]
	public void FiresAPooledBulletAlongTheFiringPointsForwardAxis()
	{
		Escena e = Escena.Construir(0);
		Disparar(e);
		UnityEngine.Host.Run(0.02f);
		UnityEngine.GameObject bala = Xunit.Assert.Single(Escena.EnJuego<Bullet>());
		Xunit.Assert.Equal("(20.00, 0.00, 0.00)", bala.GetComponent<UnityEngine.Rigidbody>().velocity.ToString());
		// The bullet is expected at the firing point (1, 0, 0), not yet moved and with no parent.
		Xunit.Assert.Equal("(1.00, 0.00, 0.00)", bala.transform.position.ToString());
		Xunit.Assert.Null(bala.transform.parent);
	}

	[Xunit.Fact]
	public void MeteorsComeEveryFireRateAlongMinusX()
	{
		Escena.Construir(0);
		// 50 frames, one second, which at a fire_rate of 0.5 gives two meteors in flight.
		UnityEngine.Host.Run(1f);
		System.Collections.Generic.List<UnityEngine.GameObject> meteoritos = Escena.EnJuego<Meteorito>();
		Xunit.Assert.Equal(2, meteoritos.Count);
		UnityEngine.Vector3 velocidad = meteoritos[1].GetComponent<UnityEngine.Rigidbody>().velocity;
		Xunit.Assert.Equal(new[] { -5f, 0f, 0f }, new[] { velocidad.x, velocidad.y, velocidad.z });
		// fire_rate 0.5 s at 5 units a second puts them 2.5 apart, give or take a 0.1 frame's flight.
		Xunit.Assert.InRange(meteoritos[1].transform.position.x - meteoritos[0].transform.position.x, 2.39f, 2.61f);
		// The meteors fly along x only, so their height stays 0.
		Xunit.Assert.Equal(0f, meteoritos[1].transform.position.y);
	}

	[Xunit.Fact]
	public void APooledObjectReturnsUnderItsSpawnPointAfterItsLifetime()
	{
		Escena e = Escena.Construir(0);
		Disparar(e);
		UnityEngine.Host.Run(0.02f);
		UnityEngine.GameObject bala = Escena.EnJuego<Bullet>()[0];
		// With the touch cleared, no further bullets are fired during the wait.
		UnityEngine.Input.touches = new UnityEngine.Touch[0];
		// This brings t to 1.44, which is under the bullet's 1.5 s lifetime; the next 0.2 s, to t
		// = 1.64, passes it.
		UnityEngine.Host.Run(1.4f);
		Xunit.Assert.True(bala.activeSelf);
		UnityEngine.Host.Run(0.2f);
		UnityEngine.GameObject punto = UnityEngine.GameObject.Find("PuntoBullets");
		Xunit.Assert.False(bala.activeSelf);
		// Once returned, the bullet is parented under its spawn point, at that point's position,
		// with its rotation and velocity set to zero.
		Xunit.Assert.Same(punto.transform, bala.transform.parent);
		Xunit.Assert.Equal(punto.transform.position.ToString(), bala.transform.position.ToString());
		Xunit.Assert.Equal("(0.00, 0.00, 0.00)", bala.transform.localEulerAngles.ToString());
		Xunit.Assert.Equal("(0.00, 0.00, 0.00)", bala.GetComponent<UnityEngine.Rigidbody>().velocity.ToString());
	}

	[Xunit.Fact]
	public void SpecialsComeOnAtThePointUpToEighteenAndReturn()
	{
		Escena e = Escena.Construir(0);
		UnityEngine.Host.Run(0.02f);
		// Nineteen requests and eighteen specials on; the last one sits at the point given, (15,
		// 5, 0).
		for (int i = 0; i < 19; i++)
		{
			e.pool_especial.ActivarEspecial_0(e.punto_especial);
		}
		System.Collections.Generic.List<UnityEngine.GameObject> especiales = Escena.EnJuego<ResetSegundaOleada>();
		Xunit.Assert.Equal(18, especiales.Count);
		Xunit.Assert.Equal("(15.00, 5.00, 0.00)", especiales[17].transform.position.ToString());
		// Longer than the 3 s lifetime set in Construir, so every special is back off and under
		// its spawn point.
		UnityEngine.Host.Run(3.1f);
		Xunit.Assert.Empty(Escena.EnJuego<ResetSegundaOleada>());
		Xunit.Assert.Same(e.pool_especial.punto_instanciacion_Especial_0.transform, especiales[0].transform.parent);
	}

	[Xunit.Fact]
	public void ABulletHitScoresGivesGoldAndResetsTheEnemyWithWeaponZero()
	{
		Escena e = Escena.Construir(0);
		UnityEngine.Host.Run(0.02f);
		Golpear(e.enemigo, "balaJugador");
		Xunit.Assert.Equal(10, controllerRespawn.puntuacion);
		Xunit.Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("gold"));
		// A hit also logs "Entro"; with weapon 0 a single hit removes the enemy.
		Xunit.Assert.Contains("Entro", UnityEngine.Host.Logs);
		Xunit.Assert.False((bool)e.enemigo);
	}

	[Xunit.Fact]
	public void ShowsTheScoreAndStoresTheBest()
	{
		Escena e = Escena.Construir(1);
		// The best score is stored before the first frame. A score of 10 leaves it at 15, and a
		// score of 20 replaces it.
		UnityEngine.PlayerPrefs.SetInt("MejorPuntuacion", 15);
		UnityEngine.Host.Run(0.02f);
		Golpear(e.enemigo, "balaJugador");
		// Labels holds only the last frame's labels, so a frame has to run after each hit before
		// the labels are read.
		UnityEngine.Host.Run(0.02f);
		Xunit.Assert.Contains("Score: 10", UnityEngine.Host.Labels);
		Xunit.Assert.Equal(15, UnityEngine.PlayerPrefs.GetInt("MejorPuntuacion"));
		Golpear(e.enemigo, "balaJugador");
		UnityEngine.Host.Run(0.02f);
		Xunit.Assert.Contains("Score: 20", UnityEngine.Host.Labels);
		Xunit.Assert.Equal(20, UnityEngine.PlayerPrefs.GetInt("MejorPuntuacion"));
	}

	[Xunit.Fact]
	public void CountsLapsOfThePlayerAndStoresTheBest()
	{
		Escena e = Escena.Construir(0);
		UnityEngine.PlayerPrefs.SetInt("MejorVueltas", 1);
		UnityEngine.Host.Run(0.02f);
		// A non-Player trigger adds no lap; then two Player triggers give 2, which beats the
		// stored 1.
		Golpear(e.meta, "balaJugador");
		UnityEngine.Host.Run(0.02f);
		Xunit.Assert.Contains("Laps: 0", UnityEngine.Host.Labels);
		Xunit.Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("MejorVueltas"));
		Golpear(e.meta, "Player");
		Golpear(e.meta, "Player");
		UnityEngine.Host.Run(0.02f);
		Xunit.Assert.Contains("Laps: 2", UnityEngine.Host.Labels);
		Xunit.Assert.Equal(2, UnityEngine.PlayerPrefs.GetInt("MejorVueltas"));
	}

	[Xunit.Fact]
	public void MeteorHitsOnThePlayerWalkTheHealthBarDownToPerder()
	{
		Escena e = Escena.Construir(0);
		UnityEngine.Host.Run(0.02f);
		UnityEngine.GameObject meteorito = Escena.EnJuego<Meteorito>()[0];
		UnityEngine.GameObject barra = UnityEngine.GameObject.Find("BarraVida");
		// A collision with what is not the Player costs nothing.
		meteorito.SendMessage("OnCollisionEnter", new UnityEngine.Collision(meteorito));
		UnityEngine.Host.Run(0.02f);
		Xunit.Assert.Equal(100, VidaEnemigo.vida);
		// The bar's texture after each of the ten hits, from the full bar down to empty.
		string[] bandas = { "v100", "v80", "v80", "v60", "v60", "v40", "v40", "v20", "v20", "v00" };
		foreach (string banda in bandas)
		{
			// No level loads before the tenth hit; after it, only "Perder" has been loaded.
			Xunit.Assert.Empty(UnityEngine.Host.Levels);
			meteorito.SendMessage("OnCollisionEnter", new UnityEngine.Collision(e.nave));
			UnityEngine.Host.Run(0.02f);
			Xunit.Assert.Equal(banda, barra.guiTexture.texture.name);
		}
		Xunit.Assert.Equal(0, VidaEnemigo.vida);
		Xunit.Assert.Equal(new[] { "Perder" }, UnityEngine.Host.Levels);
	}

	/// <summary>
	/// Only a touch that begins on the menu button loads "Loading" and logs "Click". A Moved touch,
	/// or one on the shoot button, does neither.
	/// </summary>
	[Xunit.Theory]
	[Xunit.InlineData(UnityEngine.TouchPhase.Began, true, 1)]
	[Xunit.InlineData(UnityEngine.TouchPhase.Moved, true, 0)]
	[Xunit.InlineData(UnityEngine.TouchPhase.Began, false, 0)]
	public void ATouchThatBeginsOnTheMenuButtonLoadsLoading(UnityEngine.TouchPhase fase, bool en_menu, int cargas)
	{
		Escena e = Escena.Construir(0);
		Escena.Tocar(fase, en_menu ? e.boton_menu : e.boton_disparo);
		UnityEngine.Host.Run(0.02f);
		Xunit.Assert.Equal(cargas, UnityEngine.Host.Levels.FindAll(l => l == "Loading").Count);
		Xunit.Assert.Equal(cargas, UnityEngine.Host.Logs.FindAll(l => l == "Click").Count);
	}

	[Xunit.Fact]
	public void TheLoadingScreenLoadsItsLevelTwoSecondsAfterStart()
	{
		Escena.Construir(0);
		// 98 frames bring t to 1.96 with nothing loaded; 5 more frames bring t to 2.06, and Nivel1
		// is loaded once.
		UnityEngine.Host.Run(1.96f);
		Xunit.Assert.Empty(UnityEngine.Host.Levels);
		UnityEngine.Host.Run(0.1f);
		Xunit.Assert.Equal(new[] { "Nivel1" }, UnityEngine.Host.Levels);
	}

	[Xunit.Fact]
	public void TheEnemyMovesPeriodicallyAroundItsStartX()
	{
		Escena e = Escena.Construir(0);
		UnityEngine.Host.Run(1f);
		// With velocidad 2 and rango 3 from Construir, x is expected at 10 + sin(2t) × 3 and y
		// stays at the start height of 2.
		Xunit.Assert.Equal(10f + System.Math.Sin(UnityEngine.Time.time * 2f) * 3f, e.enemigo.transform.position.x, 3);
		Xunit.Assert.Equal(2f, e.enemigo.transform.position.y);
	}
}

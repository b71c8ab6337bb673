// The rules that the jobs rest on, grouped by script.
public class Reglas
{
	/// <summary>
	/// For weapon 1, Disparar and the next frame end at t = 0.04, then 0.16 s more brings t to 0.20
	/// with one bullet, and 0.08 s more brings t to 0.28 with two.
	/// </summary>
	[Xunit.Theory]
	[Xunit.InlineData(0, 0.5f)]
	[Xunit.InlineData(1, 0.2f)]
	[Xunit.InlineData(2, 0.9f)]
	[Xunit.InlineData(3, 1f)]
	public void EachWeaponFiresAgainOnlyAfterItsCooldown(int arma, float espera)
	{
		Escena e = Escena.Construir(arma);
		Trabajos.Disparar(e);
		UnityEngine.Host.Run(0.02f);
		UnityEngine.Host.Run(espera - 0.04f);
		Xunit.Assert.Single(Escena.EnJuego<Bullet>());
		UnityEngine.Host.Run(0.08f);
		Xunit.Assert.Equal(2, Escena.EnJuego<Bullet>().Count);
	}

	/// <summary>
	/// The cases are a Began touch on the shoot button, a Moved touch on the menu button, and a
	/// Moved touch on the shoot button with weapon 4. The touch is never reassigned, so it keeps
	/// its phase for all 50 frames.
	/// </summary>
	[Xunit.Theory]
	[Xunit.InlineData(0, UnityEngine.TouchPhase.Began, true)]
	[Xunit.InlineData(0, UnityEngine.TouchPhase.Moved, false)]
	[Xunit.InlineData(4, UnityEngine.TouchPhase.Moved, true)]
	public void NoShotInBeganOffTheButtonOrForAnotherWeapon(int arma, UnityEngine.TouchPhase fase, bool en_boton)
	{
		Escena e = Escena.Construir(arma);
		Escena.Tocar(fase, en_boton ? e.boton_disparo : e.boton_menu);
		UnityEngine.Host.Run(1f);
		Xunit.Assert.Empty(Escena.EnJuego<Bullet>());
	}

	[Xunit.Fact]
	public void AtMostEighteenBulletsAreAlive()
	{
		Escena.Construir(0);
		// One frame wakes the scene, so the pool is ready before it is called directly.
		UnityEngine.Host.Run(0.02f);
		PoolManager pool = UnityEngine.GameObject.Find("PoolManager").GetComponent<PoolManager>();
		// Nineteen requests but eighteen bullets: the pool's limit is what is checked.
		for (int i = 0; i < 19; i++)
		{
			pool.ActivarBullet_0(UnityEngine.GameObject.Find("PuntoDisparo"));
		}
		Xunit.Assert.Equal(18, Escena.EnJuego<Bullet>().Count);
	}

	[Xunit.Fact]
	public void AnObjectWithNoResetPointIsDestroyed()
	{
		Escena.Construir(0);
		UnityEngine.GameObject solo = Escena.Objeto("Solo", 0f, 0f);
		solo.AddComponent<Reset>().tiempo_de_vida = 0.1f;
		UnityEngine.Host.Run(0.2f);
		// The bool operator gives false once Destroy has run, and Find gives null because Destroy
		// removes the object from Host.Objects.
		Xunit.Assert.False((bool)solo);
		Xunit.Assert.Null(UnityEngine.GameObject.Find("Solo"));
	}

	[Xunit.Theory]
	[Xunit.InlineData(1, 10, 100)]
	[Xunit.InlineData(2, 5, 50)]
	[Xunit.InlineData(3, 5, 55)]
	public void EachWeaponNeedsItsHitsToResetTheEnemy(int arma, int golpes, int puntuacion)
	{
		Escena e = Escena.Construir(arma);
		UnityEngine.Host.Run(0.02f);
		// golpes - 1 hits leave the enemy alive, and the last hit removes it; gold counts one per
		// hit.
		for (int i = 1; i < golpes; i++)
		{
			Trabajos.Golpear(e.enemigo, "balaJugador");
		}
		Xunit.Assert.True((bool)e.enemigo);
		Trabajos.Golpear(e.enemigo, "balaJugador");
		Xunit.Assert.False((bool)e.enemigo);
		Xunit.Assert.Equal(puntuacion, controllerRespawn.puntuacion);
		Xunit.Assert.Equal(golpes, UnityEngine.PlayerPrefs.GetInt("gold"));
	}

	[Xunit.Fact]
	public void ATriggerOfAnotherTagDoesNotHitTheEnemy()
	{
		Escena e = Escena.Construir(0);
		UnityEngine.Host.Run(0.02f);
		// A trigger tagged "Player" must change nothing: the enemy stays, and both the score and
		// the gold stay 0.
		Trabajos.Golpear(e.enemigo, "Player");
		Xunit.Assert.True((bool)e.enemigo);
		Xunit.Assert.Equal(0, controllerRespawn.puntuacion);
		Xunit.Assert.Equal(0, UnityEngine.PlayerPrefs.GetInt("gold"));
	}
}

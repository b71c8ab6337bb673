/// <summary>
/// The host's part: plays the scene for a few seconds with scripted touches and axes, and prints
/// what a player would see.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// A saved game whose chosen weapon is 1: a shot every 0.2 s, 10 hits to bring an enemy down.
		Escena e = Escena.Construir(1);
		System.Console.WriteLine("Arma guardada: 1. Ejes Horizontal 1, Vertical 0.5; el dedo empieza en el boton de disparo y se mueve.");
		// The axes stay set until they are cleared at t = 2.10, so the ship moves on every frame
		// until then.
		UnityEngine.Input.axes["Horizontal"] = 1f;
		UnityEngine.Input.axes["Vertical"] = 0.5f;
		Escena.Tocar(UnityEngine.TouchPhase.Began, e.boton_disparo);
		// One frame sees the touch begin, then 0.98 / 0.02 = 49 frames see it held as Moved, which
		// ends at t = 1.00.
		UnityEngine.Host.Run(0.02f);
		Escena.Tocar(UnityEngine.TouchPhase.Moved, e.boton_disparo);
		UnityEngine.Host.Run(0.98f);

		System.Console.WriteLine("t=1.00: balas en vuelo " + Escena.EnJuego<Bullet>().Count + ", meteoritos en vuelo " + Escena.EnJuego<Meteorito>().Count + ", enemigo en " + e.enemigo.transform.position);
		// Takes a special from the pool directly, with no input, at (15, 5, 0).
		e.pool_especial.ActivarEspecial_0(e.punto_especial);
		System.Console.WriteLine("Especial activado en " + Escena.EnJuego<ResetSegundaOleada>()[0].transform.position);
		System.Console.WriteLine("Una bala toca al enemigo; la nave cruza la meta.");
		// The oldest bullet in flight plays the hitter; its Collider is the argument
		// OnTriggerEnter receives.
		e.enemigo.SendMessage("OnTriggerEnter", Escena.EnJuego<Bullet>()[0].GetComponent<UnityEngine.Collider>());
		e.meta.SendMessage("OnTriggerEnter", e.nave.GetComponent<UnityEngine.Collider>());
		// 55 frames, to t = 2.10; the loading screen loads Nivel1 at about 2 s, inside this run.
		UnityEngine.Host.Run(1.1f);

		System.Console.WriteLine("t=2.10: el dedo empieza en el boton del menu.");
		UnityEngine.Input.axes.Clear();
		Escena.Tocar(UnityEngine.TouchPhase.Began, e.boton_menu);
		UnityEngine.Host.Run(0.02f);
		// The touch is cleared after one frame, so the menu button sees exactly one Began.
		UnityEngine.Input.touches = new UnityEngine.Touch[0];

		System.Console.WriteLine("Los meteoritos chocan con la nave:");
		// The list of meteors is fetched again on each pass, and vida % Count picks a different
		// one as vida falls; the tests expect ten hits to take vida from 100 to 0.
		while (VidaEnemigo.vida > 0)
		{
			System.Collections.Generic.List<UnityEngine.GameObject> meteoritos = Escena.EnJuego<Meteorito>();
			meteoritos[VidaEnemigo.vida % meteoritos.Count].SendMessage("OnCollisionEnter", new UnityEngine.Collision(e.nave));
			UnityEngine.Host.Run(0.02f);
			// Find only finds BarraVida while it is active, and the texture name tells which band
			// of the bar is shown.
			System.Console.WriteLine("  vida " + VidaEnemigo.vida + ", barra " + UnityEngine.GameObject.Find("BarraVida").guiTexture.texture.name);
		}

		System.Console.WriteLine();
		// InvariantCulture keeps the decimal point whatever the machine's locale.
		System.Console.WriteLine("Al final, t=" + UnityEngine.Time.time.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + ":");
		System.Console.WriteLine("  HUD: " + string.Join(" | ", UnityEngine.Host.Labels));
		System.Console.WriteLine("  nave en " + e.nave.transform.position + ", enemigo en " + e.enemigo.transform.position);
		Imprimir("balas", Escena.EnJuego<Bullet>());
		Imprimir("meteoritos", Escena.EnJuego<Meteorito>());
		System.Console.WriteLine("  oro " + UnityEngine.PlayerPrefs.GetInt("gold") + ", mejor puntuacion " + UnityEngine.PlayerPrefs.GetInt("MejorPuntuacion") + ", mejores vueltas " + UnityEngine.PlayerPrefs.GetInt("MejorVueltas"));
		System.Console.WriteLine("  niveles cargados: " + string.Join(", ", UnityEngine.Host.Levels.ToArray()));
	}
	private static void Imprimir(string que, System.Collections.Generic.List<UnityEngine.GameObject> objetos)
	{
		System.Console.WriteLine("  " + que + " en vuelo (" + objetos.Count + "): " + string.Join(" ", objetos.ConvertAll(o => o.transform.position.ToString())));
	}
}

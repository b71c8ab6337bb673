/// <summary>
/// Resets a static health value to 100 on start, which scripts such as destruir lower; each frame
/// it puts the matching bar texture on the object named nombreEscena, and at 0 or below loads the
/// Perder scene.
/// </summary>
public class VidaEnemigo : UnityEngine.MonoBehaviour
{
	public static int vida = 100;
	public UnityEngine.Texture2D v100;
	public UnityEngine.Texture2D v80;
	public UnityEngine.Texture2D v60;
	public UnityEngine.Texture2D v40;
	public UnityEngine.Texture2D v20;
	public UnityEngine.Texture2D v00;
	public string nombreEscena;
	public virtual void Start()
	{
		vida = 100;
	}
	public virtual void Update()
	{
		UnityEngine.GameObject barra = UnityEngine.GameObject.Find(nombreEscena);
		// Bands: above 80 shows v100, 61 to 80 shows v80, and so on, so health 80 shows v80.
		if (vida > 80)
		{
			barra.guiTexture.texture = v100;
		}
		else
		{
			if (vida > 60)
			{
				barra.guiTexture.texture = v80;
			}
			else
			{
				if (vida > 40)
				{
					barra.guiTexture.texture = v60;
				}
				else
				{
					if (vida > 20)
					{
						barra.guiTexture.texture = v40;
					}
					else
					{
						if (vida > 0)
						{
							barra.guiTexture.texture = v20;
						}
						else
						{
							barra.guiTexture.texture = v00;
							UnityEngine.Application.LoadLevel("Perder");
						}
					}
				}
			}
		}
	}
}

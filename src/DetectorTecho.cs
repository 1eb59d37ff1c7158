/// <summary>
/// Watches the car's roof for ground contact. When the roof hits "Terreno", it plays the rollover
/// particles and sound and sets Volcado, which CocheScript.Change checks to refuse flips. If the
/// roof is still on the ground 4 s after a contact, ActivaReset shows the reset prompt on the
/// canvas. Leaving the ground clears the flag and hides the prompt.
/// </summary>
[System.Serializable]
public class DetectorTecho : UnityEngine.MonoBehaviour
{

	public bool Volcado;

	public bool IntentoReset;

	public UnityEngine.GameObject CocheVuelca;

	private UnityEngine.AudioClip VolcadoFX;

	private UnityEngine.GameObject MyCanvas;

	public DetectorTecho()
	{
		// Starts true, so the roof touching the ground before its first exit does not start the
		// reset timer.
		this.IntentoReset = true;
	}

	public virtual void Start()
	{
		this.MyCanvas = UnityEngine.GameObject.Find("Canvas");
		this.CocheVuelca = UnityEngine.GameObject.Find("CocheVuelca");
		this.VolcadoFX = UnityEngine.Resources.Load("Volcado") as UnityEngine.AudioClip;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D Coll)
	{
		if (Coll.gameObject.tag == "Terreno")
		{
			this.CocheVuelca.GetComponent<UnityEngine.ParticleSystem>().Play();
			this.GetComponent<UnityEngine.AudioSource>().pitch = UnityEngine.Random.Range(0.7f, 1.3f);
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.VolcadoFX, 1);
			this.Volcado = true;
			// Only one reset timer runs at a time. It can start again after the roof leaves the
			// ground, or after a timer finds the car upright.
			if (!this.IntentoReset)
			{
				this.IntentoReset = true;
				this.StartCoroutine(ActivaReset());
			}
		}
	}

	public virtual void OnTriggerExit2D(UnityEngine.Collider2D Coll)
	{
		if (Coll.gameObject.tag == "Terreno")
		{
			this.Volcado = false;
			this.MyCanvas.GetComponent<UnityEngine.Animator>().SetBool("Reset", false);
			this.IntentoReset = false;
		}
	}

	public virtual System.Collections.IEnumerator ActivaReset()
	{
		yield return new UnityEngine.WaitForSeconds(4);
		// If the car is still upside down after the wait, IntentoReset stays true until the roof
		// leaves the ground, so no second timer starts.
		if (this.Volcado == true)
		{
			this.MyCanvas.GetComponent<UnityEngine.Animator>().SetBool("Reset", true);
		}
		else
		{
			this.IntentoReset = false;
		}
		yield break;
	}
}

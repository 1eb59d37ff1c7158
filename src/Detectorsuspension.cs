/// <summary>
/// Plays suspension feedback when a wheel tagged "Rueda" enters this trigger. It looks up the car
/// named "COCHE" and skips the effects once that car's CocheMuerto is set. Each hit gets a randomly
/// pitched sound and a 0.2-second dust burst under the wheel, chosen by the wheel's name.
/// </summary>
[System.Serializable]
public class Detectorsuspension : UnityEngine.MonoBehaviour
{

	public UnityEngine.AudioClip Suspension;

	public UnityEngine.GameObject PolvoDel;

	public UnityEngine.GameObject PolvoTras;

	public bool Usando;

	private UnityEngine.GameObject Coche;

	public Detectorsuspension()
	{
	}

	public virtual void Start()
	{
		this.Coche = UnityEngine.GameObject.Find("COCHE");
		this.PolvoDel = UnityEngine.GameObject.Find("PolvoDel");
		this.PolvoTras = UnityEngine.GameObject.Find("PolvoTras");
		this.Suspension = UnityEngine.Resources.Load("Suspension") as UnityEngine.AudioClip;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D Coll)
	{
		if (Coll.gameObject.tag == "Rueda" && Coche.GetComponent<CocheScript>().CocheMuerto == false)
		{
			// The pitch is randomized between 0.9 and 1.25 for each landing.
			this.GetComponent<UnityEngine.AudioSource>().pitch = UnityEngine.Random.Range(0.9f, 1.25f);
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.Suspension, 1);
			if (Coll.gameObject.name == "RuedaTras")
			{
				this.StartCoroutine(PolvoSaltoTras());
			}
			if (Coll.gameObject.name == "RuedaDel")
			{
				this.StartCoroutine(PolvoSaltoDel());
			}
		}
	}

	public virtual System.Collections.IEnumerator PolvoSaltoDel()
	{
		this.PolvoDel.GetComponent<UnityEngine.ParticleSystem>().Play();
		// Usando is shared by both bursts, so it reads false as soon as either one ends, even if
		// the other is still playing.
		this.Usando = true;
		yield return new UnityEngine.WaitForSeconds(0.2f);
		// The dust is stopped after 0.2 s, so each landing gives one short puff.
		this.PolvoDel.GetComponent<UnityEngine.ParticleSystem>().Stop();
		this.Usando = false;
		yield break;
	}

	public virtual System.Collections.IEnumerator PolvoSaltoTras()
	{
		this.PolvoTras.GetComponent<UnityEngine.ParticleSystem>().Play();
		this.Usando = true;
		yield return new UnityEngine.WaitForSeconds(0.2f);
		this.PolvoTras.GetComponent<UnityEngine.ParticleSystem>().Stop();
		this.Usando = false;
		yield break;
	}
}

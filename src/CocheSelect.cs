/// <summary>
/// Drives the car shown on the car-selection screen. Start puts its name on screen and plays the
/// acceleration sound, and Update caps its forward speed. A "DetectorFrenada" trigger brakes both
/// wheels once and lets the canvas accept input. When the "SeVa" preference is set, the wheels are
/// released and the car is destroyed after 2 s.
/// </summary>
[System.Serializable]
public class CocheSelect : UnityEngine.MonoBehaviour
{

	public UnityEngine.Transform RuedaDel;

	public UnityEngine.Transform RuedaTras;

	public bool YaVisto;

	public bool MeVoy;

	public UnityEngine.GameObject Canvas;

	public UnityEngine.GameObject NombreCoche;

	public string Nombre;

	public UnityEngine.AudioClip FrenoFX;

	public UnityEngine.AudioClip AcelFX;

	public CocheSelect()
	{
	}

	public virtual void Start()
	{
		this.NombreCoche = UnityEngine.GameObject.Find("NombreCoche");
		this.Canvas = UnityEngine.GameObject.Find("Canvas");
		this.RuedaDel = this.transform.Find("RuedaDel");
		this.RuedaTras = this.transform.Find("RuedaTras");
		this.NombreCoche.GetComponent<UnityEngine.UI.Text>().text = this.Nombre;
		this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.AcelFX, 1);
	}

	public virtual void Update()
	{
		UnityEngine.Vector2 vel;
		// Above 7 units per second the X speed is held at 7.
		if (!(this.GetComponent<UnityEngine.Rigidbody2D>().velocity.x <= 7))
		{
			// Rigidbody2D.velocity returns a copy of the struct, so it has to be read, changed and
			// assigned back for the cap to take effect.
			vel = this.GetComponent<UnityEngine.Rigidbody2D>().velocity;
			vel.x = 7;
			this.GetComponent<UnityEngine.Rigidbody2D>().velocity = vel;
		}
		// "SeVa" is cleared here so only this car reacts to it. YaVisto keeps a car that has not
		// yet braked from leaving early.
		if (UnityEngine.PlayerPrefs.GetInt("SeVa") == 1 && this.YaVisto == true)
		{
			UnityEngine.PlayerPrefs.SetInt("SeVa", 0);
			this.RuedaDel.gameObject.GetComponent<RuedasCarSelect>().Freno = false;
			this.RuedaTras.gameObject.GetComponent<RuedasCarSelect>().Freno = false;
			UnityEngine.Object.Destroy(this.gameObject, 2);
		}
	}

	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D Coll)
	{
		// YaVisto limits the braking reaction to the first pass through the detector.
		if (Coll.gameObject.tag == "DetectorFrenada" && !this.YaVisto)
		{
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.FrenoFX, 1);
			this.YaVisto = true;
			this.Canvas.GetComponent<CanvasCarSelect>().PuedoPulsar = true;
			this.RuedaDel.gameObject.GetComponent<RuedasCarSelect>().Freno = true;
			this.RuedaTras.gameObject.GetComponent<RuedasCarSelect>().Freno = true;
		}
	}
}

/// <summary>
/// Runs the player car each frame and handles its physics events. Update works out whether the car
/// is airborne from the two wheel scripts and this body's ground contact. It then ramps the wind
/// sound and trails, polls Escape to pause, and sets the skid flag from horizontal speed. The
/// collision and trigger handlers, several of which run as coroutines, play impact sounds, spawn
/// sparks, switch the cave lights and destroy the car on a hazard. A hard hit first arms the hood,
/// and a later hard hit tears it off and halves wheel power. Change flips the car's facing through
/// the wheel scripts, and Escape and CancelPause toggle the pause through Time.timeScale.
/// </summary>
[System.Serializable]
public class CocheScript : UnityEngine.MonoBehaviour
{

	/// <summary>
	/// True while the horizontal speed is above 1 in either direction; Update recomputes it every
	/// frame.
	/// </summary>
	public bool VelDerrape;

	public bool Derecha;

	private UnityEngine.Animator anim;

	private UnityEngine.GameObject Capo;

	public float VelX;

	private UnityEngine.GameObject Chispas;

	private UnityEngine.AudioClip Golpe1;

	private UnityEngine.AudioClip Golpe2;

	private UnityEngine.AudioClip GolpeCapo;

	private UnityEngine.GameObject RuedaTras;

	private UnityEngine.GameObject RuedaDel;

	/// <summary>
	/// Set 2 seconds after a hard hit by TiempoRecuperacionCapo. While it is true, the next hard
	/// hit throws the hood and cuts wheel power.
	/// </summary>
	public bool CapoAbierto;

	private UnityEngine.GameObject Motor;

	private UnityEngine.GameObject SonidoMotor;

	public UnityEngine.GameObject DetectorVuelco;

	private UnityEngine.GameObject MyCanvas;

	private UnityEngine.GameObject Texto1;

	private UnityEngine.GameObject SombraTexto1;

	/// <summary>
	/// Makes sure the "go back to the goal" panel starts only once per car instance, even though
	/// the CheckPoint value stays at 3 across frames.
	/// </summary>
	private bool Checks3;

	/// <summary>
	/// Set as soon as a "Muerte" trigger is entered. Detectorsuspension reads it to silence the
	/// suspension effects while the car is dying.
	/// </summary>
	public bool CocheMuerto;

	public UnityEngine.GameObject CocheExplotado;

	private UnityEngine.GameObject Crash;

	public bool Terminado;

	public bool EnCueva;

	private UnityEngine.GameObject Focos;

	private UnityEngine.AudioClip FocosFX;

	/// <summary>
	/// Limits the light-on sound to once per cave entry. OnTriggerExit2D clears it again.
	/// </summary>
	private bool FocosSonados;

	private UnityEngine.GameObject Meta;

	private UnityEngine.GameObject Canvas2;

	private UnityEngine.GameObject CanvasExit;

	private bool Paused;

	private UnityEngine.AudioClip PauseFX;

	/// <summary>
	/// Ground contact of the car body itself, as opposed to the wheels. It is set and cleared by
	/// the collision handlers for the "Terreno", "Snow" and "SnowPiedra" tags.
	/// </summary>
	public bool TocoSuelo;

	public bool Volando;

	private UnityEngine.GameObject Windy;

	private UnityEngine.GameObject Windy2;

	/// <summary>
	/// Airborne build-up that grows by 10 per second. For example, after 0.5 s in the air it is 5,
	/// which lets the wind effects start (they need more than 3) and sets a volume target of 5/20 =
	/// 0.25.
	/// </summary>
	public float VolandoLoad;

	public UnityEngine.GameObject GiroAnim;

	public CocheScript()
	{
		this.Derecha = true;
	}

	public virtual void Start()
	{
		this.GiroAnim = UnityEngine.GameObject.Find("Giro");
		this.Windy = UnityEngine.GameObject.Find("Windy");
		this.Windy2 = UnityEngine.GameObject.Find("Windy2");
		this.Meta = UnityEngine.GameObject.Find("Meta");
		this.Canvas2 = UnityEngine.GameObject.Find("Canvas2");
		this.CanvasExit = UnityEngine.GameObject.Find("CanvasExit");
		this.Focos = UnityEngine.GameObject.Find("Focos");
		this.Crash = UnityEngine.GameObject.Find("Crash");
		this.MyCanvas = UnityEngine.GameObject.Find("Canvas");
		this.Texto1 = UnityEngine.GameObject.Find("Informacion");
		this.SombraTexto1 = UnityEngine.GameObject.Find("InformacionSombra");
		this.DetectorVuelco = UnityEngine.GameObject.Find("DetectorTecho");
		this.Motor = UnityEngine.GameObject.Find("Motor");
		this.RuedaTras = UnityEngine.GameObject.Find("RuedaTras");
		this.RuedaDel = UnityEngine.GameObject.Find("RuedaDel");
		this.Chispas = (UnityEngine.GameObject)UnityEngine.Resources.Load("Chispas");
		this.Capo = UnityEngine.GameObject.Find("Capo");
		this.Golpe1 = UnityEngine.Resources.Load("golpe") as UnityEngine.AudioClip;
		this.FocosFX = UnityEngine.Resources.Load("LightOnFX") as UnityEngine.AudioClip;
		this.Golpe2 = UnityEngine.Resources.Load("golpe2") as UnityEngine.AudioClip;
		this.GolpeCapo = UnityEngine.Resources.Load("GolpeCapo") as UnityEngine.AudioClip;
		this.PauseFX = UnityEngine.Resources.Load("load") as UnityEngine.AudioClip;
		this.SonidoMotor = UnityEngine.GameObject.Find("SonidoMotor");
		this.anim = this.GetComponent<UnityEngine.Animator>();
		// PlayerPrefs.GetInt gives 0 when the key is missing, so angular drag is raised only on
		// levels 31 and higher.
		if (UnityEngine.PlayerPrefs.GetInt("Level") >= 31)
		{
			this.GetComponent<UnityEngine.Rigidbody2D>().angularDrag = 2;
		}
	}

	public virtual void Update()
	{
		// The car counts as flying only when neither wheel nor the body touches the ground. Any
		// single contact resets the build-up.
		if (this.RuedaDel.GetComponent<RuedaDelScript1>().TocoSuelo == false && this.RuedaTras.GetComponent<RuedaTrasScript>().TocoSuelo == false && this.TocoSuelo == false)
		{
			this.Volando = true;
		}
		else
		{
			this.Volando = false;
		}
		if (this.Volando == true)
		{
			this.VolandoLoad = this.VolandoLoad + UnityEngine.Time.deltaTime * 10;
			// The wind effects wait until VolandoLoad passes 3, which is about 0.3 s of flight, so
			// small hops produce no wind.
			if (!(this.VolandoLoad <= 3))
			{
				// The volume rises by 0.6 per second until it reaches VolandoLoad/20. Because the
				// target keeps growing during the flight, longer jumps sound louder.
				if (!(this.Windy.GetComponent<UnityEngine.AudioSource>().volume >= this.VolandoLoad / 20))
				{
					this.Windy.GetComponent<UnityEngine.AudioSource>().volume = this.Windy.GetComponent<UnityEngine.AudioSource>().volume + (0.6f * UnityEngine.Time.deltaTime);
				}
				// The trail length grows by 0.7 per second up to a cap of 1.34, which takes about
				// 1.9 s from zero.
				if (!(this.Windy.GetComponent<UnityEngine.TrailRenderer>().time >= 1.34f))
				{
					this.Windy.GetComponent<UnityEngine.TrailRenderer>().time = this.Windy.GetComponent<UnityEngine.TrailRenderer>().time + (0.7f * UnityEngine.Time.deltaTime);
				}
				if (!(this.Windy2.GetComponent<UnityEngine.TrailRenderer>().time >= 1.34f))
				{
					this.Windy2.GetComponent<UnityEngine.TrailRenderer>().time = this.Windy2.GetComponent<UnityEngine.TrailRenderer>().time + (0.7f * UnityEngine.Time.deltaTime);
				}
			}
		}
		else
		{
			// On landing, the build-up and the wind volume drop to zero at once. The trails shrink
			// by 2 per second instead, so they fade out over less than a second.
			this.VolandoLoad = 0;
			this.Windy.GetComponent<UnityEngine.AudioSource>().volume = 0f;
			if (!(this.Windy.GetComponent<UnityEngine.TrailRenderer>().time <= 0))
			{
				this.Windy.GetComponent<UnityEngine.TrailRenderer>().time = this.Windy.GetComponent<UnityEngine.TrailRenderer>().time - (2 * UnityEngine.Time.deltaTime);
			}
			if (!(this.Windy2.GetComponent<UnityEngine.TrailRenderer>().time <= 0))
			{
				this.Windy2.GetComponent<UnityEngine.TrailRenderer>().time = this.Windy2.GetComponent<UnityEngine.TrailRenderer>().time - (2 * UnityEngine.Time.deltaTime);
			}
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			this.Escape();
		}
		// The check runs every frame, but Checks3 lets the panel coroutine start only once.
		if (UnityEngine.PlayerPrefs.GetInt("CheckPoint") == 3 && !this.Checks3)
		{
			this.Checks3 = true;
			this.StartCoroutine(PanelVuelta());
		}
		this.VelX = this.GetComponent<UnityEngine.Rigidbody2D>().velocity.x;
		// This is a strict test in both directions. A VelX of exactly -1 or 1 leaves VelDerrape
		// false, while -1.01 sets it to true.
		if (this.VelX > 1 || !(this.VelX >= -1))
		{
			this.VelDerrape = true;
		}
		else
		{
			this.VelDerrape = false;
		}
	}

	public virtual void Change()
	{
		// Flipping is refused while the roof detector reports the car upside down, and after
		// Terminado is set.
		if (!this.DetectorVuelco.GetComponent<DetectorTecho>().Volcado && !this.Terminado)
		{
			this.RuedaTras.GetComponent<RuedaTrasScript>().Change();
			this.RuedaDel.GetComponent<RuedaDelScript1>().Change();
			this.GiroAnim.GetComponent<UnityEngine.ParticleSystem>().Play();
			if (this.Derecha == true)
			{
				this.Derecha = false;
				// A negative X scale mirrors the car and all of its children. The wheel scripts
				// are told first through their own Change.
				this.transform.localScale = new UnityEngine.Vector3(-1, 1, 1);
			}
			else if (this.Derecha == false)
			{
				this.Derecha = true;
				this.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
			}
		}
	}

	/// <summary>
	/// Unity runs this handler as a coroutine because it returns IEnumerator, so the 1-second wait
	/// below does not block the frame.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter2D(UnityEngine.Collider2D Coll)
	{
		if (Coll.gameObject.tag == "Muerte")
		{
			this.MyCanvas.GetComponent<UnityEngine.Animator>().SetBool("Reset", true);
			this.CocheMuerto = true;
			// The reset animation and the dead flag take effect at once. The crash image, the
			// exploded car and the removal of this object follow one second later.
			yield return new UnityEngine.WaitForSeconds(1);
			this.Crash.GetComponent<UnityEngine.UI.Image>().enabled = true;
			UnityEngine.Object.Instantiate(this.CocheExplotado, this.transform.position, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Destroy(this.gameObject, 0);
		}
		// Entering a cave turns the headlight sprite on. The sound plays only on the first entry
		// until the car leaves again.
		if (Coll.gameObject.tag == "Cueva")
		{
			this.EnCueva = true;
			this.Focos.GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
			if (!this.FocosSonados)
			{
				this.FocosSonados = true;
				this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.FocosFX, 0.3f);
			}
		}
	}

	public virtual void OnTriggerExit2D(UnityEngine.Collider2D Coll)
	{
		if (Coll.gameObject.tag == "Cueva")
		{
			this.EnCueva = false;
			this.Focos.GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
			this.FocosSonados = false;
		}
	}

	public virtual System.Collections.IEnumerator OnCollisionEnter2D(UnityEngine.Collision2D Coll)
	{
		if (Coll.gameObject.tag == "Terreno" || Coll.gameObject.tag == "Snow" || Coll.gameObject.tag == "SnowPiedra")
		{
			this.TocoSuelo = true;
		}
		// Each impact gets a random pitch between 0.8 and 1.25, so repeated hits do not sound the
		// same.
		this.GetComponent<UnityEngine.AudioSource>().pitch = UnityEngine.Random.Range(0.8f, 1.25f);
		if (Coll.gameObject.tag == "Capo")
		{
			// The impact volume scales with the relative speed. A hit at 4 units per second plays
			// at 2, and "Piedras" hits make no sound here.
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.GolpeCapo, Coll.relativeVelocity.magnitude / 2);
		}
		else if (Coll.gameObject.tag != "Piedras")
		{
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.Golpe1, Coll.relativeVelocity.magnitude / 2);
		}
		// Sparks spawn at every contact point unless the other object is tagged "Heno".
		if (Coll.gameObject.tag != "Heno")
		{
			foreach (UnityEngine.ContactPoint2D cp in Coll.contacts)
			{
				UnityEngine.Object.Instantiate(this.Chispas, cp.point, UnityEngine.Quaternion.identity);
			}
		}
		// A hard hit needs a relative speed above 10 and is ignored after Terminado and for
		// "Piedras". At a speed of 12, Golpe2 plays at volume 12/4 = 3.
		if (!(Coll.relativeVelocity.magnitude <= 10) && !this.Terminado && Coll.gameObject.tag != "Piedras")
		{
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.Golpe2, Coll.relativeVelocity.magnitude / 4);
			// After one second the hood's physics are switched on: it stops being kinematic and
			// its collider and hinge are enabled.
			yield return new UnityEngine.WaitForSeconds(1);
			this.Capo.GetComponent<UnityEngine.Rigidbody2D>().isKinematic = false;
			this.Capo.GetComponent<UnityEngine.PolygonCollider2D>().enabled = true;
			this.Capo.GetComponent<UnityEngine.HingeJoint2D>().enabled = true;
			// The first hard hit only starts TiempoRecuperacionCapo. A hard hit that comes at
			// least 2 s later finds CapoAbierto true and takes this damage branch.
			if (this.CapoAbierto == true)
			{
				this.Motor.GetComponent<UnityEngine.ParticleSystem>().Play();
				this.SonidoMotor.GetComponent<SonidoMotor>().CambiaSonido();
				this.Capo.GetComponent<Capo>().TiraCapo();
				this.Texto1.GetComponent<UnityEngine.UI.Text>().text = "Car Damaged";
				this.SombraTexto1.GetComponent<UnityEngine.UI.Text>().color = UnityEngine.Color.red;
				this.SombraTexto1.GetComponent<UnityEngine.UI.Text>().text = "Car Damaged";
				// The Panel flag is held for 0.2 s, which lets the canvas animator pick up the
				// change before it is reset.
				this.MyCanvas.GetComponent<UnityEngine.Animator>().SetBool("Panel", true);
				yield return new UnityEngine.WaitForSeconds(0.2f);
				this.MyCanvas.GetComponent<UnityEngine.Animator>().SetBool("Panel", false);
				// Power is halved again on each later hard hit while CapoAbierto stays true. For
				// example, a Pot of 100 becomes 50 and then 25.
				this.RuedaTras.GetComponent<RuedaTrasScript>().Pot = this.RuedaTras.GetComponent<RuedaTrasScript>().Pot / 2;
				this.RuedaTras.GetComponent<RuedaTrasScript>().Pot4x4 = this.RuedaTras.GetComponent<RuedaTrasScript>().Pot4x4 / 2;
				this.RuedaDel.GetComponent<RuedaDelScript1>().Pot4x4 = this.RuedaDel.GetComponent<RuedaDelScript1>().Pot4x4 / 2;
			}
			else
			{
				this.StartCoroutine(TiempoRecuperacionCapo());
			}
		}
		yield break;
	}

	public virtual void OnJointBreak2D(UnityEngine.Joint2D Joi)
	{
		// The wheel is chosen by the name of the joint's connected body, and the matching wheel
		// script is marked as broken.
		if (Joi.connectedBody.name == "RuedaDel")
		{
			this.RuedaDel.GetComponent<RuedaDelScript1>().Rota = true;
		}
		if (Joi.connectedBody.name == "RuedaTras")
		{
			this.RuedaTras.GetComponent<RuedaTrasScript>().Rota = true;
		}
	}

	/// <summary>
	/// Waits 2 s of scaled time, so the wait stops while the game is paused, and then arms the
	/// hood.
	/// </summary>
	public virtual System.Collections.IEnumerator TiempoRecuperacionCapo()
	{
		yield return new UnityEngine.WaitForSeconds(2);
		this.CapoAbierto = true;
		yield break;
	}

	public virtual System.Collections.IEnumerator PanelVuelta()
	{
		// If the goal lies to the right, Dir is set to 2; if it lies to the left, Dir is set to 1.
		// When the X positions are exactly equal, Dir is not changed.
		if (!(this.Meta.transform.position.x <= this.transform.position.x))
		{
			this.Canvas2.GetComponent<UnityEngine.Animator>().SetInteger("Dir", 2);
			UnityEngine.MonoBehaviour.print("2");
		}
		if (!(this.Meta.transform.position.x >= this.transform.position.x))
		{
			this.Canvas2.GetComponent<UnityEngine.Animator>().SetInteger("Dir", 1);
			UnityEngine.MonoBehaviour.print("1");
		}
		this.Texto1.GetComponent<UnityEngine.UI.Text>().text = "GO BACK TO THE GOAL";
		this.SombraTexto1.GetComponent<UnityEngine.UI.Text>().color = UnityEngine.Color.black;
		this.SombraTexto1.GetComponent<UnityEngine.UI.Text>().text = "GO BACK TO THE GOAL";
		this.MyCanvas.GetComponent<UnityEngine.Animator>().SetBool("Panel", true);
		yield return new UnityEngine.WaitForSeconds(0.2f);
		this.MyCanvas.GetComponent<UnityEngine.Animator>().SetBool("Panel", false);
		yield break;
	}

	/// <summary>
	/// This undoes Escape: it unmutes the engine and wind, hides the pause canvas and restores time
	/// at normal speed.
	/// </summary>
	public virtual void CancelPause()
	{
		this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.PauseFX, 1);
		this.SonidoMotor.GetComponent<UnityEngine.AudioSource>().mute = false;
		this.Windy.GetComponent<UnityEngine.AudioSource>().mute = false;
		this.Paused = false;
		this.CanvasExit.GetComponent<UnityEngine.Animator>().SetBool("Pause", false);
		UnityEngine.Time.timeScale = 1;
	}

	public virtual void ToMenu()
	{
		// Time.timeScale is global and is not reset when a scene loads, so the menu would stay
		// frozen if it were not set back here.
		UnityEngine.Time.timeScale = 1;
		UnityEngine.Application.LoadLevel("MenuPrincipal");
	}

	public virtual void OnCollisionExit2D(UnityEngine.Collision2D Coll)
	{
		if (Coll.gameObject.tag == "Terreno" || Coll.gameObject.tag == "Snow" || Coll.gameObject.tag == "SnowPiedra")
		{
			this.TocoSuelo = false;
		}
	}

	/// <summary>
	/// This makes the hood non-kinematic but turns off its collider and hinge. ActivaKin does the
	/// opposite for the collider and hinge and makes the hood kinematic.
	/// </summary>
	public virtual void DescativaKin()
	{
		this.Capo.GetComponent<UnityEngine.Rigidbody2D>().isKinematic = false;
		this.Capo.GetComponent<UnityEngine.PolygonCollider2D>().enabled = false;
		this.Capo.GetComponent<UnityEngine.HingeJoint2D>().enabled = false;
	}

	public virtual void ActivaKin()
	{
		this.Capo.GetComponent<UnityEngine.Rigidbody2D>().isKinematic = true;
		this.Capo.GetComponent<UnityEngine.PolygonCollider2D>().enabled = true;
		this.Capo.GetComponent<UnityEngine.HingeJoint2D>().enabled = true;
	}

	/// <summary>
	/// Escape works as a toggle. Pausing mutes the engine and wind and sets timeScale to 0, which
	/// also freezes the WaitForSeconds coroutines in this class.
	/// </summary>
	public virtual void Escape()
	{
		if (!this.Paused)
		{
			this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.PauseFX, 1);
			this.SonidoMotor.GetComponent<UnityEngine.AudioSource>().mute = true;
			this.Windy.GetComponent<UnityEngine.AudioSource>().mute = true;
			this.Paused = true;
			this.CanvasExit.GetComponent<UnityEngine.Animator>().SetBool("Pause", true);
			UnityEngine.Time.timeScale = 0;
		}
		else
		{
			this.CancelPause();
		}
	}
}

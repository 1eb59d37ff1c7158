using UnityEngine;


//CONTROL DEL RUIDO DEL MOTOR
public class SonidoMotor : MonoBehaviour {

	public float MyPitch = 1;

	public GameObject em;

	public bool Acelero;


	public  AudioClip SonidoMotor2;
	public int TipoSonido;

	GameObject Motor;
	// Use this for initialization
	void Start () {

		Motor = GameObject.Find ("Motor");
		em = GameObject.Find ("SonidoMotor");
	

		if(TipoSonido == 1) SonidoMotor2=Resources.Load ("Motor1Roto")as AudioClip;
		if(TipoSonido == 2) SonidoMotor2=Resources.Load ("Motor2Roto")as AudioClip;
		if(TipoSonido == 3) SonidoMotor2=Resources.Load ("Motor3Roto")as AudioClip;

	}
	
	// Update is called once per frame
	void Update () {



		/*CONTROL DEL PITCH DEL SONIDO DEL MOTOR*/
		if(Acelero == true)MyPitch += 1 * Time.deltaTime;
		
		// Pitch climbs 1 per second while accelerating and drops 1 per second otherwise, clamped
		// 1..3, so idle to full takes 2 s.
		if(Acelero == false)MyPitch += -1 * Time.deltaTime;
		



		if(MyPitch < 1) MyPitch = 1;
		if(MyPitch > 3) MyPitch = 3;

		em.GetComponent<AudioSource>().pitch = MyPitch;
		// The chained assignment also sets this object's AudioSource pitch, so animation, engine
		// particles and both sounds track MyPitch.
		Motor.GetComponent<Animator> ().speed=GetComponent<AudioSource>().pitch=MyPitch;
		Motor.GetComponent<ParticleSystem> ().playbackSpeed=GetComponent<AudioSource>().pitch=MyPitch;
		






	}


	//para cambiar cuando mejoras el coche
	public void CambiaSonido(){

		em.GetComponent<AudioSource>().Stop();
		em.GetComponent<AudioSource>().clip =  SonidoMotor2;
		em.GetComponent<AudioSource>().Play ();

	}


	public void Acel(){

		Acelero = true;

	}

	public void Decel(){
		
		Acelero = false;
		
	}




}

using UnityEngine;
using System.Collections;

/// <summary>
/// Front wheel: 4x4 drive, spin cap, hard braking, skid dust, terrain-based particle look and
/// detaching when Rota is set.
/// </summary>
public class RuedaDelPrueba : MonoBehaviour {


	public bool Acelero;
	public bool Freno;
	public bool X4;
	public bool Derecha = true;
	public bool TocoSuelo;

	public GameObject PolvoDel;
	public GameObject PolvoDel2;
	public GameObject Coche;
	public bool HaciendoRueda;
	public bool HaciendoRueda2;

	public bool TorqueMax;
	public bool Rota;

	bool Lanzada;

	public AudioClip RuedaRotaFX;

	public GameObject DetectorSuspension;

	public float Pot4x4;

	public bool Terminado;

	public AudioClip Brake;

	bool Saltito;


	// Use this for initialization
	IEnumerator Start () {

		// Inspector power is in units of 10000, so 3 becomes 30000 before the deltaTime scaling.
		Pot4x4 *= 10000;
		/*cuando se crea tarda 1 segundo en iniciar los tiempos de comportamiento, 
		 * esto se hace básicamente para jugar con la pausa del juego ya que estaba cogiendo la pausa como que habltas pasado 1 segundo cuando se
		 * ponía ésta en el tiempo 0 y esto hace saltar las piezas de las ruedas sin motivo en el inicio*/

		 DetectorSuspension = GameObject.Find ("DetectorSuspension");

		PolvoDel = GameObject.Find ("PolvoDel");
		PolvoDel2 = GameObject.Find ("PolvoDel2");
		Coche = GameObject.Find ("COCHE");
		RuedaRotaFX=Resources.Load ("RuedaRota2")as AudioClip;
		Brake=Resources.Load("Brake")as AudioClip;

		yield return new WaitForSeconds (1);

		Saltito = true;
	}
	
	// Update is called once per frame
	void Update () {

		print (Coche.GetComponent<CocheScript> ().VelX);


		/*ATRACCIÓN DE LAS RUEDAS CUANDO SE SEPARAN*/
		if(Rota==true && !Lanzada){
			// Lanzada makes the detach run once: the wheel is unparented and kicked 5 right and 10
			// up.
			GetComponent<AudioSource>().PlayOneShot(RuedaRotaFX,1);
			Lanzada=true;
			gameObject.transform.parent=null;
			GetComponent<Rigidbody2D>().velocity=new Vector2(GetComponent<Rigidbody2D>().velocity.x+5, GetComponent<Rigidbody2D>().velocity.y);
			GetComponent<Rigidbody2D>().velocity=new Vector2(GetComponent<Rigidbody2D>().velocity.x, GetComponent<Rigidbody2D>().velocity.y+10);

		}


		/*DESPRENDIMIENTO DE TIERRA*/
		if(TocoSuelo == true && Coche.GetComponent<CocheScript>().VelDerrape==true && GetComponent<Rigidbody2D>().angularVelocity==0 && Freno==true){

			// Dust needs angular velocity of exactly 0, which the brake step at the end of Update
			// sets each frame.
			PolvoDel.GetComponent<Polvo>().Suena ();
			PolvoDel.GetComponent<ParticleSystem>().Play ();


		} else if(DetectorSuspension.GetComponent<Detectorsuspension>().Usando == false){


			// Dust is left running while the suspension detector reports Usando.
			PolvoDel.GetComponent<ParticleSystem>().Stop ();

		}



		/*DESPRENDIMIENTO DE POLVO DE PATADA*/
		if(Coche.GetComponent<CocheScript>().Derecha == true && TocoSuelo==true && GetComponent<Rigidbody2D>().angularVelocity>-600 && Coche.GetComponent<Rigidbody2D>().velocity.x < 2){

			// Negative spin drives right, so > -600 means under 600 deg/s of forward spin while
			// the car moves slower than 2.
			HaciendoRueda = true;

		} else HaciendoRueda = false;




		if(Coche.GetComponent<CocheScript>().Derecha == false && TocoSuelo==true && GetComponent<Rigidbody2D>().angularVelocity<600 && Coche.GetComponent<Rigidbody2D>().velocity.x > -2){

			HaciendoRueda2 = true;

		} else HaciendoRueda2 = false;




		/*MOVIMIENTO*/
		if(Acelero==true && Derecha==true && X4 == true && TorqueMax==false && Rota == false && Terminado == false){

			GetComponent<Rigidbody2D>().AddTorque(-Pot4x4 * Time.deltaTime) ;
		}


	
		if(Acelero==true && Derecha==false && X4 == true && TorqueMax==false && Rota == false  && Terminado == false){

			GetComponent<Rigidbody2D>().AddTorque(Pot4x4 * Time.deltaTime) ;
		}


		/*LIMITE DE VELOCIDAD RADIAL*/
		if(GetComponent<Rigidbody2D>().angularVelocity > 830 || GetComponent<Rigidbody2D>().angularVelocity < -830){
			
			// The cap is checked after torque is applied, so it takes effect next frame and spin
			// can pass 830 briefly.
			TorqueMax = true;


		} else TorqueMax = false;







		/*FRENAZO*/
		if(Freno==true)
			GetComponent<Rigidbody2D>().angularVelocity= 0  ;
		else
			GetComponent<Rigidbody2D>().freezeRotation = false;




	}






	/*MENSAJES BROADCAST*/


	public void PisadoAcel(){

		Acelero = true;
	}
	public void SuelotAcel(){

		Acelero = false;
	}
	
	public void PisoFreno(){
		
		Freno = true;



		GetComponent<AudioSource>().pitch = Random.Range(0.7f,1.3f);
  		GetComponent<AudioSource>().PlayOneShot (Brake, 0.6f);


	}
	
	public void SueltoFreno(){
		
		Freno = false;
	}


	public void Change(){
		
		if(Derecha == true){
			Derecha = false;
			
		} else if(Derecha==false)
		{
			Derecha=true;
		}
		
		
		
	}




	/*DETECCIÓN DE SUELO*/
	void OnCollisionEnter2D(Collision2D Coll){

		// Terrain tag picks the particle look; the flag pairs are always set opposite so Polvo and
		// Polvo2 switch together.
		if(Coll.gameObject.tag=="Terreno"){

			TocoSuelo = true;

			PolvoDel.GetComponent<Polvo> ().Snow = false;
			PolvoDel.GetComponent<Polvo> ().Tierra = true;

			PolvoDel2.GetComponent<Polvo2> ().Snow = false;
			PolvoDel2.GetComponent<Polvo2> ().Polvo = true;

		}


		if(Coll.gameObject.tag=="TerrenoSnow"){

			TocoSuelo = true;

			PolvoDel.GetComponent<Polvo> ().Snow = true;
			PolvoDel.GetComponent<Polvo> ().Tierra = false;

			PolvoDel2.GetComponent<Polvo2> ().Snow = true;
			PolvoDel2.GetComponent<Polvo2> ().Polvo = false;
		}


	}

	void OnCollisionExit2D(Collision2D Coll){
		// Leaving either terrain clears TocoSuelo even if another terrain collider is still
		// touching.
		if(Coll.gameObject.tag=="Terreno" || Coll.gameObject.tag=="TerrenoSnow"){
			
			TocoSuelo = false;




		}
		
		
	}




}

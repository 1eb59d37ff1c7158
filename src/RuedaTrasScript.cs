/*
 * Drives one rear wheel's Rigidbody2D from input messages and shares its ground contact and dust
 * effects with other objects. Start finds the brake light, dust emitters, suspension detector and
 * car by scene name and loads the broken-wheel clip before its first yield, so those references
 * exist before the first Update. Each frame Update detaches the wheel once when Rota is set,
 * starts or stops brake dust, sets the kick-dust flags and applies torque with the power and spin
 * limit chosen by X4. While braking it replaces the angular velocity with its negation times
 * deltaTime, so 600 at a 0.02 s frame becomes -12.
 */
using UnityEngine;
using System.Collections;

public class RuedaTrasScript : MonoBehaviour {



	public bool Acelero;
	public bool Freno;
	public bool Derecha = true;
	public bool X4;
	public GameObject LuzFreno;

	public bool TocoSuelo;

	public GameObject PolvoTras;
	public GameObject PolvoTras2;
	public GameObject Coche;
	public bool HaciendoRueda;
	public bool HaciendoRueda2;
	
	/// <summary>
	/// Recomputed after torque is applied, so it gates the next frame's torque and the spin can
	/// pass the limit by one frame's worth.
	/// </summary>
	public bool TorqueMax;
	public bool Rota;


	public AudioClip RuedaRotaFX;
	bool Lanzada;

	public GameObject DetectorSuspension;

	public float Pot;
	public float Pot4x4;

	public bool Terminado;


	bool Saltito;


	// Use this for initialization
	IEnumerator Start () {

		// Inspector powers are scaled once here; a Pot of 3 becomes 30000, which Update applies as
		// 30000 × deltaTime of torque, about 600 at a 0.02 s frame.
		Pot *= 10000;
		Pot4x4 *= 10000;
		/*cuando se crea tarda 1 segundo en iniciar los tiempos de comportamiento, 
		 * esto se hace básicamente para jugar con la pausa del juego ya que estaba cogiendo la pausa como que habltas pasado 1 segundo cuando se
		 * ponía ésta en el tiempo 0 y esto hace saltar las piezas de las ruedas sin motivo en el inicio*/
		DetectorSuspension = GameObject.Find ("DetectorSuspension");

		LuzFreno = GameObject.Find ("LuzFreno");
		PolvoTras = GameObject.Find ("PolvoTras");
		PolvoTras2 = GameObject.Find ("PolvoTras2");
		Coche = GameObject.Find ("COCHE");
		RuedaRotaFX=Resources.Load ("RuedaRota2")as AudioClip;


		yield return new WaitForSeconds (1);

		Saltito = true;
	}
	
	// Update is called once per frame
	void Update () {

		/*ATRACCIÓN DE LAS RUEDAS CUANDO SE SEPARAN*/
		
		if(Rota==true && !Lanzada){
			GetComponent<AudioSource>().PlayOneShot(RuedaRotaFX,1);
			// Lanzada keeps this block to a single run, and clearing the parent lets the wheel
			// move free of the car.
			Lanzada=true;
			gameObject.transform.parent=null;
			// The detached wheel is kicked 5 left and 10 up.
			GetComponent<Rigidbody2D>().velocity=new Vector2(GetComponent<Rigidbody2D>().velocity.x-5, GetComponent<Rigidbody2D>().velocity.y);
			GetComponent<Rigidbody2D>().velocity=new Vector2(GetComponent<Rigidbody2D>().velocity.x, GetComponent<Rigidbody2D>().velocity.y+10);
			
		}
		
		/*DESPRENDIMIENTO DE TIERRA*/
		if(TocoSuelo == true && Coche.GetComponent<CocheScript>().VelDerrape==true && GetComponent<Rigidbody2D>().angularVelocity==0 && Freno==true){
			
			// Dust and skid sound start only when the wheel is grounded, the car reports
			// VelDerrape, the brake is held and the spin is exactly zero; otherwise the emitter
			// stops unless the suspension detector is in use.
			PolvoTras.GetComponent<Polvo>().Suena ();
			PolvoTras.GetComponent<ParticleSystem>().Play ();	 
			
		}else if(DetectorSuspension.GetComponent<Detectorsuspension>().Usando == false){
			
			
			PolvoTras.GetComponent<ParticleSystem>().Stop ();
			
		}
		
		
		
		/*DESPRENDIMIENTO DE POLVO DE PATADA*/
		if(Coche.GetComponent<CocheScript>().Derecha == true && TocoSuelo==true && GetComponent<Rigidbody2D>().angularVelocity>-600 && Coche.GetComponent<Rigidbody2D>().velocity.x < 2){
			
			// True while facing right, grounded, spinning slower than 600 backwards and the car's
			// horizontal speed is under 2; the next check mirrors this for facing left.
			HaciendoRueda = true;
			
		} else HaciendoRueda = false;
		
		
		
		
		if(Coche.GetComponent<CocheScript>().Derecha == false && TocoSuelo==true && GetComponent<Rigidbody2D>().angularVelocity<600 && Coche.GetComponent<Rigidbody2D>().velocity.x > -2){
			
			HaciendoRueda2 = true;
			
		} else HaciendoRueda2 = false;
		
		
		
		
		/*MOVIMIENTO*/

		if(X4 == false){

			// Without X4 the wheel uses Pot and is allowed up to ±1730; with X4 it uses Pot4x4 and
			// is capped at ±850. Torque is negative when Derecha is true.
			if(Acelero==true && Derecha==true  && TorqueMax==false && Rota == false  && Terminado == false){
				
				GetComponent<Rigidbody2D>().AddTorque(-Pot * Time.deltaTime) ;
			}
			
			
			if(Acelero==true && Derecha==false  && TorqueMax==false && Rota == false  && Terminado == false){
				
				GetComponent<Rigidbody2D>().AddTorque(Pot * Time.deltaTime) ;
			}

			/*LIMITE DE VELOCIDAD RADIAL*/

			if(GetComponent<Rigidbody2D>().angularVelocity > 1730 || GetComponent<Rigidbody2D>().angularVelocity < -1730){
				
				TorqueMax = true;
				
				
			} else TorqueMax = false;
		}


		if(X4 == true){


			/*MOVIMIENTO*/
			if(Acelero==true && Derecha==true  && TorqueMax==false && Rota == false && Terminado == false){
				
				GetComponent<Rigidbody2D>().AddTorque(-Pot4x4 * Time.deltaTime) ;
			}
			
			
			if(Acelero==true && Derecha==false  && TorqueMax==false && Rota == false  && Terminado == false){
				
				GetComponent<Rigidbody2D>().AddTorque(Pot4x4 * Time.deltaTime) ;
			}
			
			/*LIMITE DE VELOCIDAD RADIAL*/
			if(GetComponent<Rigidbody2D>().angularVelocity > 850 || GetComponent<Rigidbody2D>().angularVelocity < -850){
				
				TorqueMax = true;
				
				
			} else TorqueMax = false;


		}





		/*FRENAZO*/
		if(Freno==true)
			GetComponent<Rigidbody2D>().angularVelocity=-GetComponent<Rigidbody2D>().angularVelocity* Time.deltaTime  ;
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
		
		// The brake light object is told directly so it follows the pedal state.
		LuzFreno.GetComponent<LuzFreno>().Freno=true;
	}
	
	public void SueltoFreno(){
		
		Freno = false;
		LuzFreno.GetComponent<LuzFreno>().Freno=false;

	}
	
	/// <summary>
	/// Flips the driving direction, which flips the sign of the applied torque.
	/// </summary>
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
		
		// The terrain tag touched last decides whether Polvo shows snow or dust material and
		// whether Polvo2 emits white or black particles.
		if(Coll.gameObject.tag=="Terreno"){
			
			TocoSuelo = true;
			
			PolvoTras.GetComponent<Polvo> ().Snow = false;
			PolvoTras.GetComponent<Polvo> ().Tierra = true;
			
			PolvoTras2.GetComponent<Polvo2> ().Snow = false;
			PolvoTras2.GetComponent<Polvo2> ().Polvo = true;
			

		}
		
		
		if(Coll.gameObject.tag=="TerrenoSnow"){
			
			TocoSuelo = true;
			
			PolvoTras.GetComponent<Polvo> ().Snow = true;
			PolvoTras.GetComponent<Polvo> ().Tierra = false;
			
			PolvoTras2.GetComponent<Polvo2> ().Snow = true;
			PolvoTras2.GetComponent<Polvo2> ().Polvo = false;
		}
		
		
	}
	
	void OnCollisionExit2D(Collision2D Coll){
		if(Coll.gameObject.tag=="Terreno" || Coll.gameObject.tag=="TerrenoSnow"){
			
			// Leaving either terrain tag clears contact, even if another ground collider is still
			// touching the wheel.
			TocoSuelo = false;
			
		}
		
		
	}


}

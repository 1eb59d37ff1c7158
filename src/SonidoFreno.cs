using UnityEngine;


/*Controla el pitch del freno deslizante y el inicio,final de este sonido*/

public class SonidoFreno : MonoBehaviour {

	public bool Frenando;

	public bool Sonando;


	public GameObject Coche;//coche


	public GameObject RuedaDel;//rueda delantera
	public GameObject RuedaTras;//rueda trasera

	// Use this for initialization
	void Start () {
		

		Coche = GameObject.Find ("COCHE");

		RuedaDel = GameObject.Find ("RuedaDel");
		RuedaTras = GameObject.Find ("RuedaTras");



	}


	// Update is called once per frame
	void Update () {


		//Derecha
		if(Coche.GetComponent<CocheScript>().Derecha == true){


			// Below 2 the sound stops and above 2 it may start; at exactly 2 its state is kept.
			if(Coche.GetComponent<CocheScript>().VelX < 2){

				GetComponent<AudioSource>().Stop();
				Sonando = false;
			}

			//velocidad horizontal
			if(RuedaDel.GetComponent<RuedaDelScript1>().TocoSuelo == true || RuedaTras.GetComponent<RuedaTrasScript>().TocoSuelo == true)
			if(Frenando == true && Coche.GetComponent<CocheScript>().VelX > 2 && Sonando == false){

				// Sonando stops Play restarting the clip every frame; it needs a wheel on the
				// ground and the brake held.
				GetComponent<AudioSource>().Play();
				Sonando = true;



			}

		}


		//izquierda
		if(Coche.GetComponent<CocheScript>().Derecha == false){


			// Left mirrors right with VelX negated.
			if(Coche.GetComponent<CocheScript>().VelX > -2){
				
				GetComponent<AudioSource>().Stop();
				Sonando = false;

			}

			//velocidad horizontal
			if(RuedaDel.GetComponent<RuedaDelScript1>().TocoSuelo == true || RuedaTras.GetComponent<RuedaTrasScript>().TocoSuelo == true)
			if(Frenando == true && Coche.GetComponent<CocheScript>().VelX < -2 && Sonando == false){
				
				GetComponent<AudioSource>().Play();
				Sonando = true;
				
				
				
			}
			
		}



	}


	public void Freno(){

		Frenando = true;

	}

	public void NoFreno(){
		
		Frenando = false;


	}


}

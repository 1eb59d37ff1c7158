using UnityEngine;
using UnityEngine.UI;

//REPRODUCE LOS SONIDOS DE DERRAPE
public class Polvo : MonoBehaviour {

	public AudioClip derrape;
	public float Vol = 0.5f;

	public bool Snow;
	public bool Tierra;

	public Material SnowMat;
	public Material PolvoMat;



		
	void Start () {


		SnowMat = Resources.Load("SnowMat") as Material;
		PolvoMat = Resources.Load("PolvoMat") as Material;


		// Velocidad 2 gives 2/5 = 0.4; a negative setting is made positive and anything above 0.6
		// is capped at 0.6.
		Vol = PlayerPrefs.GetInt ("Velocidad") *1f/5;

		if(Vol < 0){

			Vol = Mathf.Abs(Vol);

		}

		if(Vol > 0.6f){

			Vol = 0.6f;
		}

	}


	// Update is called once per frame
	void Update () {



		/*Melted Out particles and dust particles*/

		if(Snow == true && Tierra==false){

			GetComponent<ParticleSystem> ().GetComponent<Renderer>().material = SnowMat;

		} else if(Tierra == true && Snow==false){
		
			GetComponent<ParticleSystem> ().GetComponent<Renderer>().material = PolvoMat;


		}



	}

	public void Suena (){

		// Random pitch each call so repeated skids do not sound identical.
		GetComponent<AudioSource>().pitch = Random.Range(1.05f,1.75f);
		GetComponent<AudioSource>().PlayOneShot (derrape, 0.4f);

		/*Sonido de derrape del polvo */


	}





}

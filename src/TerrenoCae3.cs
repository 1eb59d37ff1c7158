using UnityEngine;
using System.Collections;



/*CONTROL DE LOS TERRENOS QUE SE CAEN, SI TIENEN EL SCRIPT SE CAEN CUANDO PISAS*/
public class TerrenoCae3 : MonoBehaviour {




	public float TiempoDesplome;
	bool Cayendo;
	public GameObject Cortina;
	public GameObject Cortina2;
	public AudioClip StoneCrack;
	public AudioClip Stone;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator OnCollisionEnter2D (Collision2D Coll){


		if(Cayendo == false){

			if(Coll.gameObject.tag=="Rueda" || Coll.gameObject.tag=="Coche"){
				Cayendo = true;

				GetComponent<Rigidbody2D>().isKinematic=false;

				GetComponent<AudioSource>().PlayOneShot(StoneCrack,1);
				Cortina.GetComponent<ParticleSystem>().Play();
				Cortina2.GetComponent<ParticleSystem>().Play();

				yield return new WaitForSeconds(TiempoDesplome);

				// Gravity ramps 0.1, 0.3, then 1, one step per TiempoDesplome.
				GetComponent<Rigidbody2D>().gravityScale=0.1f;
				yield return new WaitForSeconds(TiempoDesplome);

				GetComponent<Rigidbody2D>().gravityScale=0.3f;
				yield return new WaitForSeconds(TiempoDesplome);
				GetComponent<Rigidbody2D>().gravityScale=1;
				
				



			}





		}


		// Once a car or wheel has started the fall, landing on terrain plays the stone sound.
		if(Cayendo == true)
		if(Coll.gameObject.tag=="Terreno"){
		
			GetComponent<AudioSource>().PlayOneShot(Stone,10);
			
		}
		
		
	}
}

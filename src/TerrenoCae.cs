/*
 * Turns a terrain piece into a falling body the first time a wheel or the car hits it, with a
 * crack sound and two dust curtains. Gravity then steps through 0, 0.3 and 0.5, one change every
 * TiempoDesplome seconds.
 */
using UnityEngine;
using System.Collections;

public class TerrenoCae : MonoBehaviour {


	public float TiempoDesplome;
	bool Cayendo;

	public GameObject Cortina;
	public GameObject Cortina2;
	public AudioClip StoneCrack;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	IEnumerator OnCollisionEnter2D (Collision2D Coll){



		// Cayendo is never reset, so the collapse runs once.
		if(Cayendo == false){

			if(Coll.gameObject.tag=="Rueda" || Coll.gameObject.tag=="Coche"){
				Cayendo = true;

				GetComponent<Rigidbody2D>().isKinematic=false;


				GetComponent<AudioSource>().PlayOneShot(StoneCrack,1);
				Cortina.GetComponent<ParticleSystem>().Play();
				Cortina2.GetComponent<ParticleSystem>().Play();

				yield return new WaitForSeconds(TiempoDesplome);

				GetComponent<Rigidbody2D>().gravityScale=0;
				yield return new WaitForSeconds(TiempoDesplome);

				GetComponent<Rigidbody2D>().gravityScale=0.3f;
				yield return new WaitForSeconds(TiempoDesplome);
				GetComponent<Rigidbody2D>().gravityScale=0.5f;

				Cayendo = true;



			}
		}

	}
}

using UnityEngine;
using System.Collections;


/*DETECTOR DE COLISION PARA LLAMAR A LA CAIDA DE LA ROCA*/
public class DetectorCaeLevel12 : MonoBehaviour {

	public GameObject Pieza;

	bool Usado;
	public GameObject Polvo1;
	public GameObject Polvo2;

	public AudioClip StoneCrack;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}







	IEnumerator OnTriggerEnter2D(Collider2D Coll){

		if(Coll.gameObject.tag == "Coche" && Usado == false){
			// Usado makes the drop fire once; later car entries are ignored.
			Usado = true;

			print ("haha");
			// The rock turns dynamic at once but gets gravityScale 1 only after 1.5 s, with the
			// second dust.
			Pieza.GetComponent<Rigidbody2D>().isKinematic=false;
			GetComponent<AudioSource>().PlayOneShot(StoneCrack,1);
			Polvo1.GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(1.5f);
			Polvo2.GetComponent<ParticleSystem>().Play();

			Pieza.GetComponent<Rigidbody2D>().gravityScale=1;

		}


	}


}

/*
 * Lets a terrain piece collapse once after a wheel or the car touches it: the crack sound and dust
 * play at once, the body turns dynamic after TiempoDesplome seconds and gets gravity 1 after
 * another TiempoDesplome.
 */
using UnityEngine;
using System.Collections;

public class TerrenoCae2 : MonoBehaviour {


	public float TiempoDesplome;

	bool Cayendo;

	public GameObject Cortina;

	public AudioClip StoneCrack;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	IEnumerator OnCollisionEnter2D (Collision2D Coll){
		
	

		if(Cayendo == false)
		if(Coll.gameObject.tag=="Rueda" || Coll.gameObject.tag=="Coche"){
			Cayendo = true;
				

			GetComponent<AudioSource>().PlayOneShot(StoneCrack,1);
			Cortina.GetComponent<ParticleSystem>().Play();


			yield return new WaitForSeconds(TiempoDesplome);

			GetComponent<Rigidbody2D>().isKinematic=false;

			yield return new WaitForSeconds(TiempoDesplome);
			GetComponent<Rigidbody2D>().gravityScale=1;
				
				
		}
	
		
	}
}

using UnityEngine;

public class TerrenDer : MonoBehaviour {


	public AudioClip impact2;

	public GameObject Polvo1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnCollisionEnter2D(Collision2D Coll){

		if(Coll.gameObject.tag=="Terreno"){

			Polvo1.GetComponent<ParticleSystem>().Play();

			GetComponent<AudioSource>().pitch = Random.Range(0.7f,1.3f);

			// Volume scales with impact speed: 3 units/s gives 1, 6 gives 2.
			GetComponent<AudioSource>().PlayOneShot (impact2,Coll.relativeVelocity.magnitude/3);
		}
	}


}

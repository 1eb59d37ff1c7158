using UnityEngine;


/*Control de las particulos de forma de derrape*/

public class Polvo2 : MonoBehaviour {

	public bool Snow;
	public bool Polvo;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {



		// If both flags match, the colour is left as it was; the wheel scripts set them as an
		// opposite pair.
		if(Snow == true && Polvo==false){
			

			GetComponent<ParticleSystem> ().startColor = Color.white;


			 
		} else if(Polvo == true && Snow==false){

			GetComponent<ParticleSystem> ().startColor = Color.black;



		}







		
	}




}

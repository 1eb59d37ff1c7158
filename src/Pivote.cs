/*
 * Pauses this object's audio while the Rigidbody2D's horizontal speed is below 0.3, and resumes it
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Pivote : MonoBehaviour {

	public virtual void  Start (){
	}

	public virtual void  Update (){
		if(GetComponent<Rigidbody2D>().velocity.x < 0.3f && GetComponent<Rigidbody2D>().velocity.x > -0.3f){
			GetComponent<AudioSource>().Pause ();
		}else{
			GetComponent<AudioSource>().UnPause ();
		}
	}
}

/*
 * Gives a rock a random size and matching mass, plays a collision sound scaled by impact speed,
 * and fades the rock out before destroying it 14 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Piedra : MonoBehaviour {

	public AudioClip Sonido;
	bool Muere;

	public virtual IEnumerator Start (){
		Vector3 escala = this.transform.localScale;
		// Width is random from 0.05 to 0.2. Height is the width plus up to 0.05 either way. Mass
		// is width × 80, so a width of 0.1 gives a mass of 8.
		escala.x = Random.Range (0.05f, 0.2f);
		this.transform.localScale = escala;
		escala = this.transform.localScale;
		escala.y = transform.localScale.x + Random.Range (-0.05f, 0.05f);
		this.transform.localScale = escala;
		GetComponent<Rigidbody2D>().mass = transform.localScale.x*80;

		yield return new WaitForSeconds(12);
		// From here Update fades the rock. Destroy removes it 2 seconds later.
		Muere = true;
		Destroy (this.gameObject,2);
	}

	public virtual void  Update (){
		if(Muere == true){
			Color color = GetComponent<SpriteRenderer>().color;
			// Fades alpha by 0.01 each frame, so the fade speed depends on frame rate.
			color.a = GetComponent<SpriteRenderer>().color.a - 0.01f;
			this.GetComponent<SpriteRenderer>().color = color;
		}
	}

	public virtual void  OnCollisionEnter2D ( Collision2D Coll  ){
		print (Coll.relativeVelocity.magnitude/2);
		GetComponent<AudioSource>().pitch = Random.Range (0.6f,1.4f);
		// Volume scale is relative speed / 10, so an impact at 5 units per second plays at 0.5.
		GetComponent<AudioSource>().PlayOneShot (Sonido, Coll.relativeVelocity.magnitude/10);
	}
}

/*
 * Adds torque while the rotation quaternion's z component is below -0.14.
 */
using UnityEngine;

[System.Serializable]
public class PivoteLevel19 : MonoBehaviour {

	public virtual void  Start (){
	}

	public virtual void  Update (){

		if(this.transform.rotation.z < -0.14f){
			// Scaled by deltaTime so the push per second stays the same at any frame rate.
			GetComponent<Rigidbody2D>().AddTorque(100000 * Time.deltaTime);
		}
	}
}

/*
 * While Freno is false, this keeps a wheel spinning by setting its angular velocity to -70000
 * times frame time, about -1167 at 60 fps. Freno locks its rotation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
  [Serializable]
public class RuedasCarSelect : MonoBehaviour
{
         public bool Freno;
    
    public void Start ()
    {
    }
    
    public void Update ()
    {
        if(!Freno){transform.GetComponent<Rigidbody2D>().freezeRotation = false;transform.GetComponent<Rigidbody2D>().angularVelocity = -70000*Time.deltaTime;};
        if(Freno == true){transform.GetComponent<Rigidbody2D>().freezeRotation = true;};   
    }
}

/*
 * Turns the Halo2 behaviour on while the COCHE object's CocheScript reports EnCueva, and off
 * otherwise, rechecking every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
  [Serializable]
public class Focos : MonoBehaviour
{
     public Behaviour Halo2;
    
    private GameObject Coche;
    
    
    public void Start ()
    {
        Coche = GameObject.Find("COCHE");
    }
    
    public void Update ()
    {
        if(!Coche.GetComponent<CocheScript>().EnCueva){Halo2.enabled = false;}
        if(Coche.GetComponent<CocheScript>().EnCueva == true){Halo2.enabled = true;};  
    }
}

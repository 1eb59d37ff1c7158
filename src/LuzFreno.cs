/*
 * Copies the public Freno flag onto Halo2's enabled state every frame, so the halo shows exactly
 * while Freno is true.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
  [Serializable]
public class LuzFreno : MonoBehaviour
{
     public Behaviour Halo2;
    
    public bool Freno;
    
    public void Start ()
    {
    }
    
    public void Update ()
    {
        if(!Freno){Halo2.enabled = false;};
        if(Freno == true){Halo2.enabled = true;};  
    }
}

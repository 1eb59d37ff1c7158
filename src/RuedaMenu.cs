/*
 * Spins its object clockwise about z at 1000 degrees per second, scaled by frame time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
  [Serializable]
public class RuedaMenu : MonoBehaviour
{
    
    public void Start ()
    {
    }
    
    public void Update ()
    {
        transform.Rotate(new Vector3(0,0,-1000)*Time.deltaTime);   
    }
}

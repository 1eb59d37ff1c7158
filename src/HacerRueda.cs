/*
 * Drives one sound and two dust emitters from the wheel scripts' HaciendoRueda and HaciendoRueda2
 * flags. Start looks up both wheels and the PolvoDel2 and PolvoTras2 objects by name, so those
 * scene objects must exist before the first Update. Each frame the sound plays if any of the four
 * flags is set and stops when none is. Each wheel's dust plays while either of that wheel's two
 * flags is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
  [Serializable]
public class HacerRueda : MonoBehaviour
{
     public GameObject RuedaDel;
    
    public GameObject RuedaTras;
    
    public bool Sonando;
    
    public GameObject PolvoDel;
    
     public GameObject PolvoTras;
    
    public void Start ()
    {
        RuedaDel = GameObject.Find("RuedaDel");
        RuedaTras = GameObject.Find("RuedaTras");
        PolvoDel = GameObject.Find("PolvoDel2");
        PolvoTras = GameObject.Find("PolvoTras2");
    }
    
    public void Update ()
    {
        // Sonando keeps Play from restarting the clip every frame while a flag stays set.
        if(!Sonando){if(RuedaDel.GetComponent<RuedaDelScript1>().HaciendoRueda == true || RuedaTras.GetComponent<RuedaTrasScript>().HaciendoRueda == true  || RuedaDel.GetComponent<RuedaDelScript1>().HaciendoRueda2 == true || RuedaTras.GetComponent<RuedaTrasScript>().HaciendoRueda2 == true){Sonando = true; GetComponent<AudioSource>().Play();};};
        if(!RuedaDel.GetComponent<RuedaDelScript1>().HaciendoRueda && !RuedaTras.GetComponent<RuedaTrasScript>().HaciendoRueda && !RuedaDel.GetComponent<RuedaDelScript1>().HaciendoRueda2 && !RuedaTras.GetComponent<RuedaTrasScript>().HaciendoRueda2){Sonando = false; GetComponent<AudioSource>().Stop();};
        if(RuedaDel.GetComponent<RuedaDelScript1>().HaciendoRueda == true || RuedaDel.GetComponent<RuedaDelScript1>().HaciendoRueda2 == true){PolvoDel.GetComponent<ParticleSystem>().Play();}else{PolvoDel.GetComponent<ParticleSystem>().Stop();};
        if(RuedaTras.GetComponent<RuedaTrasScript>().HaciendoRueda == true || RuedaTras.GetComponent<RuedaTrasScript>().HaciendoRueda2 == true){PolvoTras.GetComponent<ParticleSystem>().Play();}else{PolvoTras.GetComponent<ParticleSystem>().Stop();};
    }
}

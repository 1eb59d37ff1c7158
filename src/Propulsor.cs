/*
 * Runs two thrusters on the car that share one water tank, H2o, which stays between 0 and about 1.
 * PulsoDel and PulsoTras pick a thruster by the car's current facing and set its force, Pot or
 * Pot2, and SueltoDel and SueltoTras clear it. Update applies those forces, drains and refills the
 * tank, sizes the H2o bar, and releases both thrusters once the tank is empty. Start finds the
 * thrusters, car and bar by name and loads the EmpyGas clip from Resources.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
  [Serializable]
public class Propulsor : MonoBehaviour
{
     public GameObject PropulsorDel;
    
    public GameObject PropulsorTras;
    
    public bool PuedoDel = true;
    
    public bool PuedoTras = true;
    
    public GameObject Coche;
    
    public bool Derecha;
    
    public int Pot;
    
    public int Pot2;
    
    public float H2o = 1f;
    
    public GameObject H2oObject;
    
    public AudioClip EmpyFX;
    
    public bool Max;
    
    // The facing each button was pressed with, so its release stops the thruster it started.
    public bool DerechaDel;
    
    public bool DerechaTras;
    
    public void Start ()
    {
        EmpyFX = Resources.Load("EmpyGas") as AudioClip;
        H2oObject = GameObject.Find("H2o");
        PropulsorDel = GameObject.Find("PropulsorDel");
        PropulsorTras = GameObject.Find("PropulsorTras");
        Coche = GameObject.Find("COCHE");
    }
    
    public void Update ()
    {
        // Refill is 0.14 per second and firing drains 0.4, so firing from a full tank loses 0.26
        // per second net and empties it in about 3.8 seconds.
        if(H2o < 1){H2o += 0.14f*Time.deltaTime;};
        // Pot and Pot2 are ints, so this test means any positive power, and firing both thrusters
        // drains no faster than firing one.
        if(Pot > 0.1f || Pot2 > 0.1f){H2o -= 0.4f*Time.deltaTime;};
        if(H2o < 0){H2o = 0;};
        // Facing is copied from the car each frame, and the press handlers read this copy.
        Derecha = Coche.GetComponent<CocheScript>().Derecha;
        PropulsorDel.GetComponent<Rigidbody2D>().AddRelativeForce(Vector3.up * Pot * Time.deltaTime);
        PropulsorTras.GetComponent<Rigidbody2D>().AddRelativeForce(Vector3.up * Pot2 * Time.deltaTime);
        // Bar height is H2o divided by 0.0045, so a full tank of 1 gives about 222 units and half
        // a tank about 111.
        H2oObject.GetComponent<RectTransform>().sizeDelta = new Vector2(34.7f,H2o/0.0045f);
        // Below 0.001, both release handlers run and the empty sound plays at pitch 1, again on
        // each frame the tank stays under that level.
        if(H2o < 0.001f){SueltoTras();SueltoDel();PropulsorDel.GetComponent<AudioSource>().pitch = 1;PropulsorDel.GetComponent<AudioSource>().PlayOneShot(EmpyFX, 1);};
    }
    
    public void PulsoDel ()
    {
        DerechaDel = Derecha;
        PropulsorDel.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.7f,1.3f);
        // Max raises power from 10000 to 12000. Facing right, this button fires PropulsorDel, and
        // facing left it fires PropulsorTras, so the thruster it fires is mirrored with the car.
        if(Max == true){if(Derecha == true){PropulsorDel.GetComponent<AudioSource>().Play();Pot = 12000;PropulsorDel.GetComponent<ParticleSystem>().Play();};
        if(!Derecha){PropulsorTras.GetComponent<AudioSource>().Play();Pot2 = 12000;PropulsorTras.GetComponent<ParticleSystem>().Play();;};};
        if(!Max){if(Derecha == true){PropulsorDel.GetComponent<AudioSource>().Play();Pot = 10000;PropulsorDel.GetComponent<ParticleSystem>().Play();};
        if(!Derecha){PropulsorTras.GetComponent<AudioSource>().Play();Pot2 = 10000;PropulsorTras.GetComponent<ParticleSystem>().Play();;};};
    }
    
    public void PulsoTras ()
    {
        DerechaTras = Derecha;
        PropulsorDel.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.7f,1.3f);
        // This is the mirror of PulsoDel: facing right fires the rear thruster and facing left
        // fires the front one.
        if(Max == true){if(Derecha == true){PropulsorTras.GetComponent<AudioSource>().Play();Pot2 = 12000;PropulsorTras.GetComponent<ParticleSystem>().Play();};
        if(!Derecha){PropulsorDel.GetComponent<AudioSource>().Play();Pot = 12000;PropulsorDel.GetComponent<ParticleSystem>().Play();;};};
        if(!Max){if(Derecha == true){PropulsorTras.GetComponent<AudioSource>().Play();Pot2 = 10000;PropulsorTras.GetComponent<ParticleSystem>().Play();};
        if(!Derecha){PropulsorDel.GetComponent<AudioSource>().Play();Pot = 10000;PropulsorDel.GetComponent<ParticleSystem>().Play();;};};
    }
    
    public void SueltoDel ()
    {
        // Releases the same thruster that PulsoDel started, for the facing it was pressed with.
        if(DerechaDel == true){PropulsorDel.GetComponent<AudioSource>().Stop();PropulsorDel.GetComponent<ParticleSystem>().Stop();Pot = 0;};
        if(!DerechaDel){PropulsorTras.GetComponent<AudioSource>().Stop();PropulsorTras.GetComponent<ParticleSystem>().Stop();Pot2 = 0;};
    }
    
    public void SueltoTras ()
    {
        // DerechaTras holds the facing saved at press time, so turning between press and release
        // still stops the thruster that was started.
        if(DerechaTras == true){PropulsorTras.GetComponent<AudioSource>().Stop();PropulsorTras.GetComponent<ParticleSystem>().Stop();Pot2 = 0;};
        if(!DerechaTras){PropulsorDel.GetComponent<AudioSource>().Stop();PropulsorDel.GetComponent<ParticleSystem>().Stop();Pot = 0;};
    }
}

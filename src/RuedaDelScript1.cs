/*
 * Drives and brakes the front wheel's rigidbody and tracks its ground contact and surface effects.
 * Input handlers set Acelero and Freno, and Change flips the drive direction. Update turns these
 * into torque, a rotation lock while braking, and the HaciendoRueda flags. Collision callbacks set
 * TocoSuelo and tell the two dust objects which surface was hit, and stay callbacks fade snow and
 * dust overlay sprites. Start is a coroutine that finds objects by name and scales Pot4x4 once
 * according to the saved level.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
  [Serializable]
public class RuedaDelScript1 : MonoBehaviour
{
     public bool Acelero;
    
    public bool Freno;
    
    public bool X4;
    
    public bool Derecha = true;
    
    public bool TocoSuelo;
    
    public GameObject PolvoDel;
    
    public GameObject PolvoDel2;
    
    public GameObject Coche;
    
    public bool HaciendoRueda;
    
    public bool HaciendoRueda2;
    
    public bool TorqueMax;
    
    public bool Rota;
    
    private bool Lanzada;
    
    public AudioClip RuedaRotaFX;
    
    public GameObject DetectorSuspension;
    
    public float Pot4x4;
    
    public bool Terminado;
    
    public AudioClip Brake;
    
    private bool Saltito;
    
    private GameObject NieveRuedaDel;
    
    private GameObject PolvoRuedaDel;
    
    public IEnumerator Start ()
    {
        // Levels 31 and up get angular drag 2 and an 8000 multiplier instead of 10000, so an
        // inspector Pot4x4 of 1.5 becomes 12000 or 15000.
        if(PlayerPrefs.GetInt("Level") >= 31)GetComponent<Rigidbody2D>().angularDrag= 2;
        NieveRuedaDel = GameObject.Find("NieveRuedaDel");
        PolvoRuedaDel = GameObject.Find("PolvoRuedaDel");
        if(PlayerPrefs.GetInt("Level") >= 31)Pot4x4 *= 8000; else Pot4x4 *= 10000;
        DetectorSuspension = GameObject.Find("DetectorSuspension");
        PolvoDel = GameObject.Find("PolvoDel");
        PolvoDel2 = GameObject.Find("PolvoDel2");
        Coche = GameObject.Find("COCHE");
        RuedaRotaFX = Resources.Load("RuedaRota2") as AudioClip;
        Brake = Resources.Load("Brake") as AudioClip;
        // Saltito only becomes true one second after Start begins.
        yield return  new WaitForSeconds(1);
        Saltito = true;
    }
    
    public void Update ()
    {
        // Lanzada makes this run once per break: the wheel is unparented and its velocity gains 5
        // in x and 10 in y, so (3, 0) becomes (8, 10).
        if(Rota == true && !Lanzada){{GetComponent<AudioSource>().PlayOneShot(RuedaRotaFX, 1);Lanzada = true;gameObject.transform.parent = null;var velocidad = GetComponent<Rigidbody2D>().velocity;velocidad.x += 5;GetComponent<Rigidbody2D>().velocity = velocidad;var velocidad2 = GetComponent<Rigidbody2D>().velocity;velocidad2.y += 10;GetComponent<Rigidbody2D>().velocity = velocidad2;}};
        // Angular velocity is exactly 0 when braking has frozen rotation, so this shows skid dust
        // for a locked wheel on the ground while the car reports VelDerrape. The dust is left
        // running while DetectorSuspension is in use.
        if(TocoSuelo == true && Coche.GetComponent<CocheScript>().VelDerrape == true && GetComponent<Rigidbody2D>().angularVelocity == 0 && Freno == true){PolvoDel.GetComponent<Polvo>().Suena();PolvoDel.GetComponent<ParticleSystem>().Play();}else if(!DetectorSuspension.GetComponent<Detectorsuspension>().Usando)PolvoDel.GetComponent<ParticleSystem>().Stop();
        // Facing right, on the ground, turning no faster than 600 degrees per second clockwise and
        // with the car under 2 in x sets HaciendoRueda. For example, angularVelocity -300 with car
        // x velocity 0.5 sets it.
        if(Coche.GetComponent<CocheScript>().Derecha == true  && TocoSuelo == true && GetComponent<Rigidbody2D>().angularVelocity >= -600 && Coche.GetComponent<Rigidbody2D>().velocity.x < 2){HaciendoRueda = true;}else HaciendoRueda = false;
        if(!Coche.GetComponent<CocheScript>().Derecha  && TocoSuelo == true && GetComponent<Rigidbody2D>().angularVelocity <= 600 && Coche.GetComponent<Rigidbody2D>().velocity.x > -2){HaciendoRueda2 = true;}else HaciendoRueda2 = false;
        // Negative torque turns the wheel clockwise and drives it right. Torque is scaled by frame
        // time and is skipped when TorqueMax, Rota or Terminado is set.
        if(Acelero == true && Derecha == true && X4 == true && !TorqueMax && !Rota && !Terminado)GetComponent<Rigidbody2D>().AddTorque(-Pot4x4*Time.deltaTime);
        if(Acelero == true && !Derecha && X4 == true && !TorqueMax && !Rota && !Terminado)GetComponent<Rigidbody2D>().AddTorque(Pot4x4*Time.deltaTime);
        // TorqueMax is set after the torque lines, so the 830 degrees per second cap takes effect
        // from the next frame.
        if(GetComponent<Rigidbody2D>().angularVelocity > 830 || GetComponent<Rigidbody2D>().angularVelocity < -830)TorqueMax = true; else TorqueMax = false;
        // Braking pushes torque against rightward rolling until the wheel stops or reverses, then
        // freezes its rotation. The left branch applies torque even off the ground but freezes
        // only on it, and releasing the brake always unfreezes.
        if(Freno == true){if(Derecha == true && TocoSuelo == true){GetComponent<Rigidbody2D>().AddTorque(20000*Time.deltaTime);if(GetComponent<Rigidbody2D>().angularVelocity <= 0){GetComponent<Rigidbody2D>().freezeRotation = true;};};
        if(!Derecha){GetComponent<Rigidbody2D>().AddTorque(-20000*Time.deltaTime);if(GetComponent<Rigidbody2D>().angularVelocity >= 0 && TocoSuelo == true){GetComponent<Rigidbody2D>().freezeRotation = true;};};}else GetComponent<Rigidbody2D>().freezeRotation = false;
    }
    
    public void PisadoAcel ()
    {
        Acelero = true;
    }
    
    public void SuelotAcel ()
    {
        Acelero = false;
    }
    
    public void PisoFreno ()
    {
        Freno = true;
        GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.7f,1.3f);
        GetComponent<AudioSource>().PlayOneShot(Brake, 0.6f);
    }
    
    public void SueltoFreno ()
    {
        // Once Terminado is set, releasing does not clear Freno, so the brake stays held.
        if(!Terminado)Freno = false;
    }
    
    public void Change ()
    {
        // This flips only the wheel's own Derecha, while the HaciendoRueda checks read the car's
        // Derecha.
        if(Derecha == true){Derecha = false;}else if(!Derecha){Derecha = true;};     
    }
    
    public void OnCollisionEnter2D (Collision2D Coll)
    {
        // Each terrain tag sets TocoSuelo and the surface flags on both dust objects, and ice
        // clears all of them. Other tags leave TocoSuelo unchanged.
        if(Coll.gameObject.tag == "Terreno")
        {
            TocoSuelo = true;
            PolvoDel.GetComponent<Polvo>().Snow = false;
            PolvoDel.GetComponent<Polvo>().Tierra = true;
            PolvoDel2.GetComponent<Polvo2>().Snow = false;
            PolvoDel2.GetComponent<Polvo2>().Polvo = true;
        }
        if(Coll.gameObject.tag == "TerrenoSnow")
        {
            TocoSuelo = true;
            PolvoDel.GetComponent<Polvo>().Snow = true;
            PolvoDel.GetComponent<Polvo>().Tierra = false;
            PolvoDel2.GetComponent<Polvo2>().Snow = true;
            PolvoDel2.GetComponent<Polvo2>().Polvo = false;
        }
        if(Coll.gameObject.tag == "TerrenoSnowPiedra")
        {
            TocoSuelo = true;
            PolvoDel.GetComponent<Polvo>().Snow = true;
            PolvoDel.GetComponent<Polvo>().Tierra = false;
            PolvoDel2.GetComponent<Polvo2>().Snow = true;
            PolvoDel2.GetComponent<Polvo2>().Polvo = false;
        }
        if(Coll.gameObject.tag == "TerrenoIce")
        {
            TocoSuelo = true;
            PolvoDel.GetComponent<Polvo>().Snow = false;
            PolvoDel.GetComponent<Polvo>().Tierra = false;
            PolvoDel2.GetComponent<Polvo2>().Snow = false;
            PolvoDel2.GetComponent<Polvo2>().Polvo = false;
        }
    }
    
    public void OnCollisionExit2D (Collision2D Coll)
    {
        // Piedras clears contact here even though entering it does not set contact.
        if(Coll.gameObject.tag == "Terreno" || Coll.gameObject.tag == "TerrenoSnow"  || Coll.gameObject.tag == "TerrenoSnowPiedra" || Coll.gameObject.tag == "TerrenoIce" || Coll.gameObject.tag == "Piedras")
        {
            TocoSuelo = false;
        }
    }
    
    public void OnCollisionStay2D (Collision2D Coll)
    {
        // On snow, spinning faster than 100 degrees per second fades the snow overlay in at 0.5
        // alpha per second, full in 2 seconds from clear. On any other contact it fades out at 0.7
        // per second, clamped at 0.
        if(Coll.gameObject.tag == "TerrenoSnow")
        {
            if(GetComponent<Rigidbody2D>().angularVelocity > 100 || GetComponent<Rigidbody2D>().angularVelocity < -100)
            {
                var colorNieve = NieveRuedaDel.GetComponent<SpriteRenderer>().color;
                colorNieve.a += 0.5f*Time.deltaTime;
                NieveRuedaDel.GetComponent<SpriteRenderer>().color = colorNieve;
                if(NieveRuedaDel.GetComponent<SpriteRenderer>().color.a > 1){var colorMaxNieve = NieveRuedaDel.GetComponent<SpriteRenderer>().color;colorMaxNieve.a = 1;NieveRuedaDel.GetComponent<SpriteRenderer>().color = colorMaxNieve;};
            }
        }else{
            if(GetComponent<Rigidbody2D>().angularVelocity > 100 || GetComponent<Rigidbody2D>().angularVelocity < -100)
            {
                var colorNieveBaja = NieveRuedaDel.GetComponent<SpriteRenderer>().color;
                colorNieveBaja.a -= 0.7f*Time.deltaTime;
                NieveRuedaDel.GetComponent<SpriteRenderer>().color = colorNieveBaja;
            }
            if(NieveRuedaDel.GetComponent<SpriteRenderer>().color.a < 0){var colorMinNieve = NieveRuedaDel.GetComponent<SpriteRenderer>().color;colorMinNieve.a = 0;NieveRuedaDel.GetComponent<SpriteRenderer>().color = colorMinNieve;};
        }
        // Dust builds much more slowly, at 0.05 alpha per second, so a clear overlay takes 20
        // seconds to become opaque.
        if(Coll.gameObject.tag == "Terreno")if(GetComponent<Rigidbody2D>().angularVelocity > 100 || GetComponent<Rigidbody2D>().angularVelocity < -100)
            {
                var colorPolvo = PolvoRuedaDel.GetComponent<SpriteRenderer>().color;
                colorPolvo.a += 0.05f*Time.deltaTime;
                PolvoRuedaDel.GetComponent<SpriteRenderer>().color = colorPolvo;
                if(PolvoRuedaDel.GetComponent<SpriteRenderer>().color.a > 1){var colorMaxPolvo = PolvoRuedaDel.GetComponent<SpriteRenderer>().color;colorMaxPolvo.a = 1;PolvoRuedaDel.GetComponent<SpriteRenderer>().color = colorMaxPolvo;};
            }
    }
    
    public void OnTriggerStay2D (Collider2D Coll)
    {
        // Water fades the dust overlay at 0.6 alpha per second, and fading stops once alpha is no
        // longer positive.
        if(Coll.gameObject.tag == "Agua")
        {
            if(PolvoRuedaDel.GetComponent<SpriteRenderer>().color.a > 0)
            {
                var colorPolvo = PolvoRuedaDel.GetComponent<SpriteRenderer>().color;
                colorPolvo.a -= 0.6f*Time.deltaTime;
                PolvoRuedaDel.GetComponent<SpriteRenderer>().color = colorPolvo;
            }
        }
    }
}

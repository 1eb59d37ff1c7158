/*
 * Breaks loose four stone pieces and plays an impact effect when this body hits an object tagged
 * "Terreno". The stones only switch on their Rigidbody2D simulation when the relative impact speed
 * is above 4, but the dust particles and the sound play on every such hit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class TerrenoIzq : MonoBehaviour
{
    public GameObject Piedra1;

    public GameObject Piedra2;

    public GameObject Piedra3;

    public GameObject Piedra4;

    public AudioClip impact2;

    public GameObject Polvo1;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter2D(Collision2D Coll)
    {
        if (Coll.gameObject.tag == "Terreno") {
            // At speed 4 or less the stones stay put; at 4.5 all four start falling.
            if (!(Coll.relativeVelocity.magnitude <= 4)) {
                Piedra1.GetComponent<Rigidbody2D>().simulated = true;
                Piedra2.GetComponent<Rigidbody2D>().simulated = true;
                Piedra3.GetComponent<Rigidbody2D>().simulated = true;
                Piedra4.GetComponent<Rigidbody2D>().simulated = true;
            }
        }
        if (Coll.gameObject.tag == "Terreno") {
            Polvo1.GetComponent<ParticleSystem>().Play();
            GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.7f, 1.3f);
            // The volume scale grows with impact speed, so a hit at speed 6 plays at scale 2.
            GetComponent<AudioSource>().PlayOneShot(impact2, Coll.relativeVelocity.magnitude / 3);
        }
    }

    public virtual void Main()
    {
    }
}

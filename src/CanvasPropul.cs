/*
 * Fires the front and rear thruster particle effects through two separate coroutines, each with
 * its own flag. Each coroutine plays its effect only if its flag is set, then stops the effect
 * after one second and sets the flag again.
 */
using UnityEngine;
using System.Collections;

public class CanvasPropul : MonoBehaviour
{
    public GameObject PropulsorDel;
    public GameObject PropulsorTras;
    public bool PuedoDel = true;
    public bool PuedoTras = true;

    // Use this for initialization
    void Start ()
    {
	    // Start looks up the thrusters by scene name, replacing any values set in the inspector.
	    PropulsorDel = GameObject.Find("PropulsorDel");
	    PropulsorTras = GameObject.Find("PropulsorTras");
    }

    // Update is called once per frame
    void Update ()
    {

    }

    public IEnumerator AAAADel()
    {

	    if(PuedoDel == true) 
	    {
		    PuedoDel = false;
		    PropulsorDel.GetComponent<ParticleSystem>().Play();
	    }
	
	    yield return new WaitForSeconds(1);
	    PropulsorDel.GetComponent<ParticleSystem>().Stop();
	    PuedoDel = true;
    }

    public IEnumerator AAATRAS()
    {

        if (PuedoTras == true)
        {
            PuedoTras = false;
            PropulsorTras.GetComponent<ParticleSystem>().Play();
        }
	
	    yield return new WaitForSeconds(1);
	    PropulsorTras.GetComponent<ParticleSystem>().Stop();
	    PuedoTras = true;
    }
}

/*
 * Darkens this object's sprite toward 0.3 per channel while the car's CocheScript reports EnCueva,
 * and restores the sprite's starting colour as soon as it does not. Start records the sprite's
 * initial red, green and blue and finds the object named "COCHE", which must exist with a
 * CocheScript before Update runs. Update fades down gradually but restores the colour in one
 * frame. Alpha is left as it is.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]

public class Oscurecedor2 : MonoBehaviour 
{
    public GameObject Coche;
	/// <summary>
	/// Red, Green and Blue are overwritten in Start with the sprite's own colour, so values set on
	/// them before Start do not survive.
	/// </summary>
	public float Red;
	public float Green;
	public float Blue;
	
	public virtual void Start () 
	{
        Coche = GameObject.Find("COCHE");
		Red = GetComponent<SpriteRenderer>().color.r;
		Green = GetComponent<SpriteRenderer>().color.g;
		Blue = GetComponent<SpriteRenderer>().color.b;
	}
	
	public virtual void Update () 
	{
        // Each channel above 0.3 drops by 0.5 per second. A channel starting at 1 reaches 0.3
        // after about 1.4 seconds and may stop up to one frame's step below it.
        if (Coche.GetComponent<CocheScript>().EnCueva == true)
        {
            if(GetComponent<SpriteRenderer>().color.r > 0.3f)
            {
                GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r - (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
            }
            if(GetComponent<SpriteRenderer>().color.g > 0.3f)
            {
                GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g - (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
            }
            if(GetComponent<SpriteRenderer>().color.b > 0.3f)
            {
                GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b - (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.a);
            }
        }
        // Together the three assignments set the colour to (Red, Green, Blue) with the current
        // alpha on every frame, so leaving the cave restores the original colour at once.
        if(Coche.GetComponent<CocheScript>().EnCueva == false)
        {
			GetComponent<SpriteRenderer>().color = new Color(Red, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
			GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, Green, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
			GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, Blue, GetComponent<SpriteRenderer>().color.a);
        }
	}
	
}

/*
 * Darkens this object's sprite while the car's CocheScript reports EnCueva and brightens it back
 * otherwise, moving each colour channel by 0.5 per second. The object named "COCHE" is looked up
 * once in Start, and its CocheScript is read every frame, so that object must exist with that
 * component before Update runs. Alpha is never changed.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]

public class Oscurecedor : MonoBehaviour 
{
	public GameObject Coche;
	
	public virtual void Start () 
	{
		// GameObject.Find returns null when no active object has this name, and Update would then
		// throw on its first frame.
		Coche = GameObject.Find("COCHE");
	}
	
	public virtual void Update () 
	{
		// Inside the cave, each of red, green and blue falls independently while it is above 0.6.
		// At 60 frames per second a step is about 0.0083, so a channel starting at 1 reaches 0.6
		// in about 0.8 seconds and may end up to one step below 0.6.
		if (Coche.GetComponent<CocheScript>().EnCueva == true)
		{
			if(GetComponent<SpriteRenderer>().color.r > 0.6f)
			{
				GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r - (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
			}
			if(GetComponent<SpriteRenderer>().color.g > 0.6f)
			{
				GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g - (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
			}
			if(GetComponent<SpriteRenderer>().color.b > 0.6f)
			{
				GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b - (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.a);
			}
		}
		// Outside the cave, each channel climbs back toward 1 at the same rate and can end up to
		// one step above 1.
		if(Coche.GetComponent<CocheScript>().EnCueva == false)
		{
			if(GetComponent<SpriteRenderer>().color.r < 1)
			{
				GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r + (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
			}
			if(GetComponent<SpriteRenderer>().color.g < 1)
			{
				GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g + (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a);
			}
			if(GetComponent<SpriteRenderer>().color.b < 1)
			{
				GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b + (0.5f * Time.deltaTime), GetComponent<SpriteRenderer>().color.a);
			}
		}
	}
	
}

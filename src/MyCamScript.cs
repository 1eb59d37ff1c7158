/*
 * Keeps this orthographic camera on the object named COCHE each frame. Its x trails the car by
 * Lateralidad, which drifts at one unit per second toward +3 or -3 by the car's Derecha flag, and
 * its y matches the car. Size grows when the car's absolute VelX exceeds 3, shrinks below that,
 * and is held between Min and Max. From level 31, Start plays particles and widens that range.
 * Tracking freezes once the car is dead or Terminado is set.
 */
using UnityEngine;
using System;


[Serializable]
public class MyCamScript : MonoBehaviour
{
	public GameObject Coche;
	private float Vel;
	public float Lateralidad;
	public bool Terminado;
	public int Max;
	public float Min;

	public MyCamScript()
	{
		Max = 6;
		Min = 3.8f;
	}
	public virtual void Start()
	{
		Coche = GameObject.Find("COCHE");

		if (PlayerPrefs.GetInt("Level") >= 31)
		{
			GetComponent<ParticleSystem>().Play();
			Min = 4.5f;
			Max = 8;
		}

	}
	public virtual void Update()
	{
		if (Lateralidad < 3 && Coche.GetComponent<CocheScript>().Derecha == true)
		{
			Lateralidad += 1 * Time.deltaTime;
		}

		if (Lateralidad > -3 && Coche.GetComponent<CocheScript>().Derecha == false)
		{
			Lateralidad -= 1 * Time.deltaTime;
		}

		// These clamps catch the last frame's step past ±3.
		if (Lateralidad > 3)
		{
			Lateralidad = 3;
		}

		if (Lateralidad < -3)
		{
			Lateralidad = -3;
		}



		Vel = Coche.GetComponent<CocheScript>().VelX;
		if (Vel < 0)
		{
			Vel = Mathf.Abs(Vel);
		}

		if (Coche.GetComponent<CocheScript>().CocheMuerto == false && Terminado == false)
		{
			GetComponent<Transform>().position = new Vector3(
								Coche.transform.position.x + Lateralidad,
								GetComponent<Transform>().position.y,
								GetComponent<Transform>().position.z);

			GetComponent<Transform>().position = new Vector3(GetComponent<Transform>().position.x,
				Coche.transform.position.y,
				GetComponent<Transform>().position.z);
			// At exactly 3 neither branch runs, so size holds; shrinking runs twice as fast as
			// growing.
			if (Vel > 3)
			{
				GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize + 1 * Time.deltaTime;
			}
			if (Vel < 3)
			{
				GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize - 2 * Time.deltaTime;
			}
			if (GetComponent<Camera>().orthographicSize > Max)
			{
				GetComponent<Camera>().orthographicSize = Max;

			}
			if (GetComponent<Camera>().orthographicSize < Min)
			{
				GetComponent<Camera>().orthographicSize = Min;

			}
		}


	}



	public virtual void Main()
	{

	}




}

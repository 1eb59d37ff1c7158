using UnityEngine;


/*CONTROL DEL COLOR DEL POLVO CUANDO LAS RUEDAS LO LANZAN*/

public class PolvoRuedas : MonoBehaviour {





	// Use this for initialization
	void Start () {


		// Levels 1-10 and 11-20 get different browns; any other level keeps the sprite's own
		// colour.
		if(PlayerPrefs.GetInt("Level") >= 1 && PlayerPrefs.GetInt("Level") <= 10){


			GetComponent<SpriteRenderer>().color = new Color32(141, 103, 75, 0);

		}

		if(PlayerPrefs.GetInt("Level") >= 11 && PlayerPrefs.GetInt("Level") <= 20){


			GetComponent<SpriteRenderer>().color = new Color32(103,71,48, 0);

		}


		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

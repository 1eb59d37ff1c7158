using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class Stars : MonoBehaviour {


	/*CONTROL DE LA MOSTRACION DE ESTRELLAS CONSEGUIDAS EN CADA LEVEL*/

	public int Star;

	public Sprite ConEstrella;
	public Sprite SinEstrella;




	// Use this for initialization
	IEnumerator Start () {

		yield return new WaitForSeconds (1);

		// The star shows only when the counter equals exactly 11, 21, 31 or 41 for its world; any
		// other value leaves the image as it is.
		if(Star == 1 && PlayerPrefs.GetInt("AridDesbloqueado") == 11){
			
			
			GetComponent<Image>().sprite = ConEstrella;
			
		}


		if(Star == 2 && PlayerPrefs.GetInt("ForestDesbloqueado") == 21){
			
			
			GetComponent<Image>().sprite = ConEstrella;
			
		}

		if(Star == 3 && PlayerPrefs.GetInt("SnowDesbloqueado") == 31){
			
			
			GetComponent<Image>().sprite = ConEstrella;
			
		}
		
		if(Star == 4 && PlayerPrefs.GetInt("MarsDesbloqueado") == 41){
			
			
			GetComponent<Image>().sprite = ConEstrella;
			
		}
	
	}
	
	// Update is called once per frame
	void Update () {			
	}

 
}

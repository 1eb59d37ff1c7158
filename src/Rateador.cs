using UnityEngine;



//Control de la ventana popup de rate the game
public class Rateador : MonoBehaviour {



	public int A;

	public GameObject PanelRate;

	// Use this for initialization
	void Start () {

		// First run seeds PosRate with 10 and skips the prompt.
		if(PlayerPrefs.GetInt("PosRate") == 0){

			PlayerPrefs.SetInt("PosRate", 10);

			Destroy (gameObject, 0);
		} else {


			// Max is exclusive: PosRate 10 gives a 1-in-9 chance of A being 3; NotNow adds 7,
			// lowering it to 1 in 16.
			A = Random.Range (1, PlayerPrefs.GetInt ("PosRate"));

			if(A==3 && PlayerPrefs.GetInt("Rateado") == 0 && PlayerPrefs.GetInt("FullGame")==0){

				PanelRate.SetActive (true);

			}
		}




		
	}
	
	// Update is called once per frame
	void Update () {

		
	}


	public void NotNow(){

		PlayerPrefs.SetInt ("PosRate", PlayerPrefs.GetInt ("PosRate") + 7);

		PanelRate.SetActive (false);

	}

	public void RateNow(){

		PanelRate.SetActive (false);
		PlayerPrefs.SetInt ("Rateado", 1);

		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
	}

}

/*
 * Drives a car-selection screen that cycles through seven cars numbered 1 to 7. Start shows car 1,
 * and Mas and Menos step the number forward or back with wrap-around, load the matching prefab
 * from Resources and spawn it through CreaCoche. Update disables the confirm button for cars 3 to
 * 7 unless the FullGame preference is 1. Ok saves the choice as the Coche preference and returns
 * to the main menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CanvasCarSelect : MonoBehaviour
{
    /// <summary>
    /// Holds the current car, 1 to 7; any other value matches no branch in Update, Mas, Menos or
    /// Load.
    /// </summary>
    public int CocheSeleccionado;
    bool CocheEnPantalla;
    public GameObject Coche;
    /// <summary>
    /// Gates Mas and Menos. Start and every accepted step set it to false, so later presses only
    /// play the sound until it is set true again.
    /// </summary>
    public bool PuedoPulsar = true;

    public GameObject Boton;
    public GameObject ComingImage;

    public AudioClip Sonido;
    public AudioClip Sonido2;

    void Start ()
    {
	    // SeVa starts at 0 for the first car, and CreaCoche sets it to 1 before each later spawn.
	    PlayerPrefs.SetInt("SeVa", 0);	
	
	    Coche = Resources.Load("Coche1Falso/COCHE") as GameObject;
		
	    Instantiate (Coche, new Vector3(446f, 338f, 10f), Quaternion.identity);
	    PuedoPulsar = false;
    }

    void Update ()
    {
	    // With FullGame 0, cars 1 and 2 enable the button and hide ComingImage, and cars 3 to 7 do
	    // the reverse; FullGame values other than 0 or 1 leave both untouched.
	    if(PlayerPrefs.GetInt("FullGame") == 0)
	    {
		    if (CocheSeleccionado == 3 ||  CocheSeleccionado == 4 ||  CocheSeleccionado == 5 ||  CocheSeleccionado == 6 ||  CocheSeleccionado == 7 )
		    {
			    Boton.GetComponent<Button>().interactable = false;
			    ComingImage.SetActive(true);
		    }
            
            if (CocheSeleccionado == 1 || CocheSeleccionado == 2)
            {
                Boton.GetComponent<Button>().interactable = true;
                ComingImage.SetActive(false);
            }
	    }
	
	    if(PlayerPrefs.GetInt("FullGame") == 1)
	    {
		    Boton.GetComponent<Button>().interactable = true;
		    ComingImage.SetActive (false);
	    }
    }

    public void CreaCoche ()
    {
	    // SeVa is written to PlayerPrefs before the new car is spawned, and the new car appears
	    // one unit higher than the first car placed in Start.
	    PlayerPrefs.SetInt("SeVa", 1);
	    Instantiate (Coche, new Vector3(446f, 339f, 10f), Quaternion.identity);
    }

    public void Ok()
    {
	    GetComponent<AudioSource>().PlayOneShot(Sonido, 1f);
	    StartCoroutine (Load());
	
    }

    public void Mas()
    {

        // The click sound plays even when PuedoPulsar blocks the step.
        GetComponent<AudioSource>().PlayOneShot(Sonido2, 1f);

	    // The forward order is 1 to 2 and so on up to 7, which wraps back to 1 and loads
	    // Coche1Falso.
	    if (CocheSeleccionado == 1 && PuedoPulsar == true)
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 2;
		    Coche = Resources.Load("Coche2Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 2 && PuedoPulsar == true)
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 3;
		    Coche = Resources.Load("Coche3Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 3 && PuedoPulsar == true)
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 4;
		    Coche = Resources.Load("Coche4Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 4 && PuedoPulsar == true) 
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 5;
		    Coche = Resources.Load("Coche5Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 5 && PuedoPulsar == true) 
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 6;
		    Coche = Resources.Load("Coche6Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 6 && PuedoPulsar == true) 
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 7;
		    Coche = Resources.Load("Coche7Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 7 && PuedoPulsar == true) 
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 1;
		    Coche = Resources.Load("Coche1Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
    }

    public void Menos()
    {

        GetComponent<AudioSource>().PlayOneShot(Sonido2, 1f);

	    // The backward order mirrors Mas: 1 wraps to 7, 2 goes to 1, and so on.
	    if (CocheSeleccionado == 1 && PuedoPulsar == true)
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 7;
		    Coche = Resources.Load("Coche7Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 2 && PuedoPulsar == true)
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 1;
		    Coche = Resources.Load("Coche1Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 3 && PuedoPulsar == true)
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 2;
		    Coche = Resources.Load("Coche2Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 4 && PuedoPulsar == true)
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 3;
		    Coche = Resources.Load("Coche3Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 5 && PuedoPulsar == true) 
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 4;
		    Coche = Resources.Load("Coche4Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 6 && PuedoPulsar == true) 
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 5;
		    Coche = Resources.Load("Coche5Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
	
	    else if (CocheSeleccionado == 7 && PuedoPulsar == true) 
	    {
            PuedoPulsar = false;

            CocheSeleccionado = 6;
		    Coche = Resources.Load("Coche6Falso/COCHE") as GameObject;
		    CreaCoche();
	    }
    }

    public IEnumerator Load ()	
    {
	    // Coche is saved as the selected number only for 1 to 7; any other value leaves the stored
	    // Coche as it was.
	    if(CocheSeleccionado == 1) PlayerPrefs.SetInt("Coche", 1);
	    if(CocheSeleccionado == 2) PlayerPrefs.SetInt("Coche", 2);
	    if(CocheSeleccionado == 3) PlayerPrefs.SetInt("Coche", 3);
	    if(CocheSeleccionado == 4) PlayerPrefs.SetInt("Coche", 4);
	    if(CocheSeleccionado == 5) PlayerPrefs.SetInt("Coche", 5);
	    if(CocheSeleccionado == 6) PlayerPrefs.SetInt("Coche", 6);
	    if(CocheSeleccionado == 7) PlayerPrefs.SetInt("Coche", 7);
	
	    // The scene change waits 0.6 s, so the click sound started in Ok has that long to play
	    // before MenuPrincipal loads.
	    yield return new WaitForSeconds  (0.6f);
	    Application.LoadLevel("MenuPrincipal");
    }
}

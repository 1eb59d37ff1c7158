/*
 * Runs a level-group selector with five tabs, each pairing a button with a panel. Each Pulso
 * method plays a click, stores its tab number 1 to 5 in the Panel preference, tints its own button
 * white and the other four grey, and shows only its own panel. Start reopens the tab saved last
 * time, and Escape returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CanvasLevelSelect : MonoBehaviour
{
    public GameObject Panel1;
    public GameObject Panel2;
    public GameObject Panel3;
    public GameObject Panel4;
    public GameObject Panel5;
    public GameObject AridButton;
    public GameObject ForestButton;
    public GameObject SnowButton;
    public GameObject MarsButton;
    public GameObject Snow2Button;

    public AudioClip Sonido;

    // Use this for initialization
    void Start ()
    {
        // An unset Panel preference reads as 0, so a first visit defaults to tab 1; a stored value
        // outside 1 to 5 calls no Pulso method and leaves the panels as they are set in the scene.
        if (PlayerPrefs.GetInt("Panel") == 0) PlayerPrefs.SetInt("Panel", 1);
	
	    // Reopening goes through the same Pulso methods the buttons use, so the click sound also
	    // plays on load and Panel is written back with the same value.
	    if (PlayerPrefs.GetInt("Panel") == 1) PulsoArid();
	    if (PlayerPrefs.GetInt("Panel") == 2) PulsoForest();
	    if (PlayerPrefs.GetInt("Panel") == 3) PulsoSnow();
	    if (PlayerPrefs.GetInt("Panel") == 4) PulsoMars();
	    if (PlayerPrefs.GetInt("Panel") == 5) PulsoSnow2();
    }

    // Update is called once per frame
    void Update ()
    {
        // Escape is checked every frame and loads MenuPrincipal directly; only the Panel value
        // already stored carries over.
        if(Input.GetKeyDown(KeyCode.Escape))	Application.LoadLevel("MenuPrincipal");
    }

    public void PulsoArid ()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido, 1f);
        // Saving the tab here is what lets Start restore it the next time the scene opens.
        PlayerPrefs.SetInt ("Panel", 1);
	    AridButton.GetComponent<Image>().color = Color.white;
	    ForestButton.GetComponent<Image>().color = Color.grey;
	    SnowButton.GetComponent<Image>().color = Color.grey;
	    MarsButton.GetComponent<Image>().color = Color.grey;
	    Snow2Button.GetComponent<Image>().color = Color.grey;
	    // Exactly one panel is active after each Pulso call, so adding a sixth tab means updating
	    // all five methods and Start.
	    Panel1.SetActive(true);
	    Panel2.SetActive(false);
	    Panel3.SetActive(false);
	    Panel4.SetActive(false);
        Panel5.SetActive(false);
    }

    public void PulsoForest ()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido, 1f);
        PlayerPrefs.SetInt("Panel", 2);
	    AridButton.GetComponent<Image>().color = Color.grey;
	    ForestButton.GetComponent<Image>().color = Color.white;
	    SnowButton.GetComponent<Image>().color = Color.grey;
	    MarsButton.GetComponent<Image>().color = Color.grey;
	    Snow2Button.GetComponent<Image>().color = Color.grey;
	    Panel1.SetActive(false);
	    Panel2.SetActive(true);
	    Panel3.SetActive(false);
	    Panel4.SetActive(false);
        Panel5.SetActive(false);
    }

    public void PulsoSnow ()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido, 1f);
        PlayerPrefs.SetInt("Panel", 3);
	    AridButton.GetComponent<Image>().color = Color.grey;
	    ForestButton.GetComponent<Image>().color = Color.grey;
	    SnowButton.GetComponent<Image>().color = Color.white;
	    MarsButton.GetComponent<Image>().color = Color.grey;
        Snow2Button.GetComponent<Image>().color = Color.grey;
	    Panel1.SetActive(false);
	    Panel2.SetActive(false);
	    Panel3.SetActive(true);
	    Panel4.SetActive(false);
        Panel5.SetActive(false);
    }
	
	public void PulsoMars ()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido, 1f);
        PlayerPrefs.SetInt("Panel", 4);
	    AridButton.GetComponent<Image>().color = Color.grey;
	    ForestButton.GetComponent<Image>().color = Color.grey;
	    SnowButton.GetComponent<Image>().color = Color.grey;
	    MarsButton.GetComponent<Image>().color = Color.white;
        Snow2Button.GetComponent<Image>().color = Color.grey;
	    Panel1.SetActive(false);
	    Panel2.SetActive(false);
	    Panel3.SetActive(false);
	    Panel4.SetActive(true);
        Panel5.SetActive(false);
    }

    public void PulsoSnow2()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido, 1f);
        PlayerPrefs.SetInt("Panel", 5);
        AridButton.GetComponent<Image>().color = Color.grey;
        ForestButton.GetComponent<Image>().color = Color.grey;
        SnowButton.GetComponent<Image>().color = Color.grey;
        MarsButton.GetComponent<Image>().color = Color.grey;
        Snow2Button.GetComponent<Image>().color = Color.white;
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        Panel4.SetActive(false);
        Panel5.SetActive(true);
    }
}

/*
 * Drives the level-select panel for levels 11 to 20, which require the full game. Start hides the
 * Upgrade object when "FullGame" is 1 and raises the stored "ForestDesbloqueado" count to at least
 * 11. It then enables each button only for a full-game player whose count has reached that
 * button's level. Each LevelN method plays a click sound, saves N under "Level" so
 * MyCanvas.MyReset can reload it, and starts LoadLevel, which waits 0.6 seconds before loading
 * "LevelN". The private Level field passes the choice from the method to the coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]

public class Panel2Script : MonoBehaviour 
{
	/// <summary>
	/// Read by LoadLevel after its delay. A later LevelN call within 0.6 seconds replaces it for
	/// every pending coroutine.
	/// </summary>
	private int Level;
	public GameObject Boton1; 
	public GameObject Boton2; 
	public GameObject Boton3; 
	public GameObject Boton4; 
	public GameObject Boton5; 
	public GameObject Boton6; 
	public GameObject Boton7; 
	public GameObject Boton8; 
	public GameObject Boton9; 
	public GameObject Boton10;
	public AudioClip Sonido;
	/// <summary>
	/// Deactivated in Start when "FullGame" is 1; for any other value it keeps its scene state.
	/// </summary>
	public GameObject Upgrade;
	
	public virtual void Start () 
	{
		if(PlayerPrefs.GetInt("FullGame") == 1) Upgrade.SetActive(false);
		
		// Missing or lower values are raised to 11 so this panel's first level counts as unlocked,
		// while higher saved progress is kept.
		if(PlayerPrefs.GetInt("ForestDesbloqueado") < 11) PlayerPrefs.SetInt("ForestDesbloqueado", 11);

		// Boton1 maps to level 11 and depends only on "FullGame" being 1, because the line above
		// guarantees a count of at least 11.
		if(PlayerPrefs.GetInt("FullGame") == 1) Boton1.GetComponent<Button>().interactable = true;
		else Boton1.GetComponent<Button>().interactable = false;
		// Boton k needs a count of at least 10 + k and the full game. With a count of 14 and
		// "FullGame" 1, buttons 1 to 4 are enabled; with "FullGame" 0, every button stays disabled
		// whatever the count.
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 12 && PlayerPrefs.GetInt("FullGame") == 1) Boton2.GetComponent<Button>().interactable = true;
		else Boton2.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 13 && PlayerPrefs.GetInt("FullGame") == 1) Boton3.GetComponent<Button>().interactable = true;
		else Boton3.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 14 && PlayerPrefs.GetInt("FullGame") == 1) Boton4.GetComponent<Button>().interactable = true;
		else Boton4.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 15 && PlayerPrefs.GetInt("FullGame") == 1) Boton5.GetComponent<Button>().interactable = true;
		else Boton5.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 16 && PlayerPrefs.GetInt("FullGame") == 1) Boton6.GetComponent<Button>().interactable = true;
		else Boton6.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 17 && PlayerPrefs.GetInt("FullGame") == 1) Boton7.GetComponent<Button>().interactable = true;
		else Boton7.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 18 && PlayerPrefs.GetInt("FullGame") == 1) Boton8.GetComponent<Button>().interactable = true;
		else Boton8.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 19 && PlayerPrefs.GetInt("FullGame") == 1) Boton9.GetComponent<Button>().interactable = true;
		else Boton9.GetComponent<Button>().interactable = false;
		if(PlayerPrefs.GetInt("ForestDesbloqueado") >= 20 && PlayerPrefs.GetInt("FullGame") == 1) Boton10.GetComponent<Button>().interactable = true;
		else Boton10.GetComponent<Button>().interactable = false;
	}
	
	public virtual void Update () 
	{

    }
	
	/// <summary>
	/// Same sequence as the other LevelN methods here: sound, saved level, stored choice, then
	/// delayed load.
	/// </summary>
	public virtual void Level11() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 11);
		Level = 11;
		StartCoroutine(LoadLevel());
	}
	
	public virtual void Level12() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 12);
		Level = 12;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level13() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 13);
		Level = 13;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level14() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 14);
		Level = 14;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level15() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 15);
		Level = 15;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level16() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 16);
		Level = 16;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level17() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 17);
		Level = 17;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level18() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 18);
		Level = 18;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level19() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 19);
		Level = 19;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level20() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 20);
		Level = 20;
		StartCoroutine(LoadLevel());
	}
	
	public virtual IEnumerator LoadLevel() 
	{
		// The wait gives the click sound time to play. The comparisons below then load "Level11"
		// to "Level20", and any other Level value loads nothing.
		yield return new WaitForSeconds(0.6f);
		
		if(Level == 11) Application.LoadLevel("Level11");
		if(Level == 12) Application.LoadLevel("Level12");
		if(Level == 13) Application.LoadLevel("Level13");
		if(Level == 14) Application.LoadLevel("Level14");
		if(Level == 15) Application.LoadLevel("Level15");
		if(Level == 16) Application.LoadLevel("Level16");
		if(Level == 17) Application.LoadLevel("Level17");
		if(Level == 18) Application.LoadLevel("Level18");
		if(Level == 19) Application.LoadLevel("Level19");
		if(Level == 20) Application.LoadLevel("Level20");
	}
	
}

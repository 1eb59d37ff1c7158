/*
 * Drives a level-select panel for levels 1 to 10. Start enables each level button according to the
 * unlocked count stored under "AridDesbloqueado". Each LevelN method plays a click sound, saves N
 * under "Level" for later reloads, and starts LoadLevel, which waits 0.6 seconds and then loads
 * the chosen scene. The Level field carries the choice from the LevelN method to the coroutine,
 * and the sound needs an AudioSource on the same GameObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]

public class Panel1Script : MonoBehaviour 
{
	public AudioClip Sonido;
	
	/// <summary>
	/// Set by a LevelN method and read by LoadLevel after its delay. A second LevelN call within
	/// those 0.6 seconds overwrites it, so both pending coroutines load the later choice.
	/// </summary>
	private int Level;
	public GameObject Boton2; 
	public GameObject Boton3; 
	public GameObject Boton4; 
	public GameObject Boton5; 
	public GameObject Boton6; 
	public GameObject Boton7; 
	public GameObject Boton8; 
	public GameObject Boton9; 
	public GameObject Boton10;

	public virtual void Start () 
	{
		// A missing key reads as 0, so this makes level 1 count as unlocked on first run without
		// lowering any higher saved progress.
		if(PlayerPrefs.GetInt("AridDesbloqueado") == 0) PlayerPrefs.SetInt("AridDesbloqueado", 1);
		
		// Button k is interactable only when the stored count is at least k. With a stored 4,
		// buttons 2 to 4 are enabled and 5 to 10 are disabled. No button for level 1 is handled
		// here.
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 2) Boton2.GetComponent<Button>().interactable = false;
		else Boton2.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 3) Boton3.GetComponent<Button>().interactable = false;
		else Boton3.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 4) Boton4.GetComponent<Button>().interactable = false;
		else Boton4.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 5) Boton5.GetComponent<Button>().interactable = false;
		else Boton5.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 6) Boton6.GetComponent<Button>().interactable = false;
		else Boton6.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 7) Boton7.GetComponent<Button>().interactable = false;
		else Boton7.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 8) Boton8.GetComponent<Button>().interactable = false;
		else Boton8.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 9) Boton9.GetComponent<Button>().interactable = false;
		else Boton9.GetComponent<Button>().interactable = true;
		if(PlayerPrefs.GetInt("AridDesbloqueado") < 10) Boton10.GetComponent<Button>().interactable = false;
		else Boton10.GetComponent<Button>().interactable = true;
	}
	
	public virtual void Update () 
	{

	}
	
	/// <summary>
	/// Saving the level before the scene change lets MyCanvas.MyReset later reload the same level.
	/// </summary>
	public virtual void Level1() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 1);
		Level = 1;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level2() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 2);
		Level = 2;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level3() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 3);
		Level = 3;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level4() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 4);
		Level = 4;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level5() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 5);
		Level = 5;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level6() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 6);
		Level = 6;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level7() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 7);
		Level = 7;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level8() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 8);
		Level = 8;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level9() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 9);
		Level = 9;
		StartCoroutine(LoadLevel());
	}

	public virtual void Level10() 
	{
		GetComponent<AudioSource>().PlayOneShot(Sonido, 1);
		PlayerPrefs.SetInt("Level", 10);
		Level = 10;
		StartCoroutine(LoadLevel());
	}

	public virtual IEnumerator LoadLevel() 
	{
		// The delay lets the click sound play before the scene is replaced.
		yield return new WaitForSeconds(0.6f);
		// Level 1 opens the "TutoNew" scene rather than "Level1". Levels 2 to 10 load "LevelN",
		// and any other value loads nothing.
		if(Level == 1) Application.LoadLevel("TutoNew");
		if(Level == 2) Application.LoadLevel("Level2");
		if(Level == 3) Application.LoadLevel("Level3");
		if(Level == 4) Application.LoadLevel("Level4");
		if(Level == 5) Application.LoadLevel("Level5");
		if(Level == 6) Application.LoadLevel("Level6");
		if(Level == 7) Application.LoadLevel("Level7");
		if(Level == 8) Application.LoadLevel("Level8");
		if(Level == 9) Application.LoadLevel("Level9");
		if(Level == 10) Application.LoadLevel("Level10");
	}
	
}

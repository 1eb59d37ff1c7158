/*
 * Runs a ten-button level-select panel for levels 21 to 30. Start reads saved progress and the
 * FullGame flag from PlayerPrefs and sets which buttons can be pressed. Each LevelNN method plays
 * the Sonido clip, saves its number under "Level" and starts LoadLevel. LoadLevel waits 0.6
 * seconds and then loads the scene named after the number left in the Level field.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Panel3Script : MonoBehaviour {

	/// <summary>
	/// Set by each LevelNN method before it starts LoadLevel, and read by LoadLevel only after its
	/// delay. If a second button is pressed within those 0.6 seconds, both running coroutines read
	/// the later value and load the same scene.
	/// </summary>
	int Level;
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
	public GameObject Upgrade;

	public virtual void  Start (){
		// Upgrade is hidden only when FullGame is exactly 1. Any other stored value, including the
		// 0 that GetInt returns for a missing key, leaves Upgrade as it was in the scene.
		if (PlayerPrefs.GetInt("FullGame") == 1){
			Upgrade.SetActive(false);
		}

						// Raises the saved progress to at least 21 and leaves a higher value
						// unchanged. A missing key reads as 0, so a first visit stores 21.
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") < 21) {
								PlayerPrefs.SetInt ("SnowDesbloqueado", 21);
						}
						// Boton1 does not depend on progress. FullGame alone decides it.
						if (PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton1.GetComponent<Button> ().interactable = true;
						} else {
								Boton1.GetComponent<Button> ().interactable = false;
						}
						// Button N, for N from 2 to 10, needs progress of at least 20 + N and
						// FullGame == 1. For example, with SnowDesbloqueado = 24 and FullGame = 1,
						// Boton1 to Boton4 are enabled and Boton5 to Boton10 are disabled. Without
						// FullGame all ten buttons are disabled.
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 22 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton2.GetComponent<Button> ().interactable = true;
						} else {
								Boton2.GetComponent<Button> ().interactable = false;
						}

						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 23 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton3.GetComponent<Button> ().interactable = true;
						} else {
								Boton3.GetComponent<Button> ().interactable = false;
						}
		
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 24 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton4.GetComponent<Button> ().interactable = true;
						} else {
								Boton4.GetComponent<Button> ().interactable = false;
						}
		
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 25 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton5.GetComponent<Button> ().interactable = true;
						} else {
								Boton5.GetComponent<Button> ().interactable = false;
						}
		
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 26 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton6.GetComponent<Button> ().interactable = true;
						} else {
								Boton6.GetComponent<Button> ().interactable = false;
						}
		
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 27 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton7.GetComponent<Button> ().interactable = true;
						} else {
								Boton7.GetComponent<Button> ().interactable = false;
						}
		
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 28 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton8.GetComponent<Button> ().interactable = true;
						} else {
								Boton8.GetComponent<Button> ().interactable = false;
						}
		
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 29 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton9.GetComponent<Button> ().interactable = true;
						} else {
								Boton9.GetComponent<Button> ().interactable = false;
						}
		
						if (PlayerPrefs.GetInt ("SnowDesbloqueado") >= 30 && PlayerPrefs.GetInt ("FullGame") == 1) {
								Boton10.GetComponent<Button> ().interactable = true;
						} else {
								Boton10.GetComponent<Button> ().interactable = false;
						}
				}

	public virtual void  Update (){
		}

	/// <summary>
	/// All ten LevelNN methods follow the same order: sound, saved number, field, coroutine. Level
	/// must be assigned before StartCoroutine, although LoadLevel only reads it after its wait.
	/// </summary>
	public virtual void  Level21 (){
		// Needs an AudioSource on this GameObject. PlayOneShot does not cut off a clip that is
		// already playing.
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 21);
		Level = 21;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level22 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 22);
		Level = 22;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level23 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 23);
		Level = 23;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level24 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 24);
		Level = 24;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level25 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 25);
		Level = 25;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level26 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 26);
		Level = 26;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level27 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 27);
		Level = 27;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level28 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 28);
		Level = 28;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level29 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 29);
		Level = 29;
		StartCoroutine (LoadLevel());
	}

	public virtual void  Level30 (){
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		PlayerPrefs.SetInt("Level", 30);
		Level = 30;
		StartCoroutine (LoadLevel());
	}

	/// <summary>
	/// The scene name comes from fixed branches. A Level value outside 21 to 30 matches none of
	/// them, so no scene loads. Each name must match a scene included in the build.
	/// </summary>
	public virtual IEnumerator  LoadLevel (){
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the load does not
		// happen.
		yield return new WaitForSeconds(0.6f);
		if (Level == 21){
			Application.LoadLevel ("Level21");
		}
		if (Level == 22){
			Application.LoadLevel ("Level22");
		}
		if (Level == 23){
			Application.LoadLevel ("Level23");
		}
		if (Level == 24){
			Application.LoadLevel ("Level24");
		}
		if (Level == 25){
			Application.LoadLevel ("Level25");
		}
		if (Level == 26){
			Application.LoadLevel ("Level26");
		}
		if (Level == 27){
			Application.LoadLevel ("Level27");
		}
		if (Level == 28){
			Application.LoadLevel ("Level28");
		}
		if (Level == 29){
			Application.LoadLevel ("Level29");
		}
		if (Level == 30){
			Application.LoadLevel ("Level30");
		}
	}
}

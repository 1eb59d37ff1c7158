/*
 * Holds sound effects and a restart routine for a level. MyReset reloads the scene that matches
 * the level number saved in PlayerPrefs under "Level", which the level-select panels write before
 * loading a level. Before that, it may show an interstitial ad to players without the full game.
 * SonidoVolante and SonidoMarchas each play one clip through the AudioSource on the same
 * GameObject, so that component must be present. Start and Update are empty virtual hooks.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class MyCanvas : MonoBehaviour 
{
	public AudioClip SonidoChangeFX;
	public AudioClip SonidoMarchasFX;
	/// <summary>
	/// When true, MyReset does nothing: no ad is shown and no scene reloads. Nothing in this class
	/// sets it.
	/// </summary>
	public bool Terminado;
	
	/// <summary>
	/// Holds the last random roll from MyReset and is only compared there.
	/// </summary>
	private int A;

	public virtual void Start () 
	{
		
	}
	
	public virtual void Update () 
	{

	}
	
	/// <summary>
	/// Reloads the scene for the saved level. If "Level" holds a value outside 1 to 40, or was
	/// never saved (GetInt then returns 0), no scene is loaded and only the ad roll happens.
	/// </summary>
	public virtual void MyReset() 
	{
		if (!Terminado) 
		{
			// The integer overload of Random.Range excludes its upper bound, so A is 1, 2, 3 or 4
			// and the ad branch fires on about one call in four.
			A = Random.Range (1, 5);
			// The ad shows only when "FullGame" is 0, which is also what a never-stored key reads
			// as. It is requested before the scene load below.
			if(A == 3 && PlayerPrefs.GetInt("FullGame") == 0) AdmobAd.Instance().ShowInterstitialAd();
			// Each comparison reads the same stored value, so at most one of these forty lines
			// loads a scene; for example, a saved 7 loads "Level7".
			if(PlayerPrefs.GetInt("Level") == 1) Application.LoadLevel("Level1");
			if(PlayerPrefs.GetInt("Level") == 2) Application.LoadLevel("Level2");
			if(PlayerPrefs.GetInt("Level") == 3) Application.LoadLevel("Level3");
			if(PlayerPrefs.GetInt("Level") == 4) Application.LoadLevel("Level4");
			if(PlayerPrefs.GetInt("Level") == 5) Application.LoadLevel("Level5");
			if(PlayerPrefs.GetInt("Level") == 6) Application.LoadLevel("Level6");
			if(PlayerPrefs.GetInt("Level") == 7) Application.LoadLevel("Level7");
			if(PlayerPrefs.GetInt("Level") == 8) Application.LoadLevel("Level8");
			if(PlayerPrefs.GetInt("Level") == 9) Application.LoadLevel("Level9");
			if(PlayerPrefs.GetInt("Level") == 10) Application.LoadLevel("Level10");
			if(PlayerPrefs.GetInt("Level") == 11) Application.LoadLevel("Level11");
			if(PlayerPrefs.GetInt("Level") == 12) Application.LoadLevel("Level12");
			if(PlayerPrefs.GetInt("Level") == 13) Application.LoadLevel("Level13");
			if(PlayerPrefs.GetInt("Level") == 14) Application.LoadLevel("Level14");
			if(PlayerPrefs.GetInt("Level") == 15) Application.LoadLevel("Level15");
			if(PlayerPrefs.GetInt("Level") == 16) Application.LoadLevel("Level16");
			if(PlayerPrefs.GetInt("Level") == 17) Application.LoadLevel("Level17");
			if(PlayerPrefs.GetInt("Level") == 18) Application.LoadLevel("Level18");
			if(PlayerPrefs.GetInt("Level") == 19) Application.LoadLevel("Level19");
			if(PlayerPrefs.GetInt("Level") == 20) Application.LoadLevel("Level20");
			if(PlayerPrefs.GetInt("Level") == 21) Application.LoadLevel("Level21");
			if(PlayerPrefs.GetInt("Level") == 22) Application.LoadLevel("Level22");
			if(PlayerPrefs.GetInt("Level") == 23) Application.LoadLevel("Level23");
			if(PlayerPrefs.GetInt("Level") == 24) Application.LoadLevel("Level24");
			if(PlayerPrefs.GetInt("Level") == 25) Application.LoadLevel("Level25");
			if(PlayerPrefs.GetInt("Level") == 26) Application.LoadLevel("Level26");
			if(PlayerPrefs.GetInt("Level") == 27) Application.LoadLevel("Level27");
			if(PlayerPrefs.GetInt("Level") == 28) Application.LoadLevel("Level28");
			if(PlayerPrefs.GetInt("Level") == 29) Application.LoadLevel("Level29");
			if(PlayerPrefs.GetInt("Level") == 30) Application.LoadLevel("Level30");
			if(PlayerPrefs.GetInt("Level") == 31) Application.LoadLevel("Level31");
			if(PlayerPrefs.GetInt("Level") == 32) Application.LoadLevel("Level32");
			if(PlayerPrefs.GetInt("Level") == 33) Application.LoadLevel("Level33");
			if(PlayerPrefs.GetInt("Level") == 34) Application.LoadLevel("Level34");
			if(PlayerPrefs.GetInt("Level") == 35) Application.LoadLevel("Level35");
			if(PlayerPrefs.GetInt("Level") == 36) Application.LoadLevel("Level36");
			if(PlayerPrefs.GetInt("Level") == 37) Application.LoadLevel("Level37");
			if(PlayerPrefs.GetInt("Level") == 38) Application.LoadLevel("Level38");
			if(PlayerPrefs.GetInt("Level") == 39) Application.LoadLevel("Level39");
			if(PlayerPrefs.GetInt("Level") == 40) Application.LoadLevel("Level40");
		}
	}

	/// <summary>
	/// Plays SonidoChangeFX once at full volume, layered over anything else the AudioSource is
	/// playing.
	/// </summary>
	public virtual void SonidoVolante() 
	{
		GetComponent<AudioSource>().PlayOneShot(SonidoChangeFX, 1);
	}


	/// <summary>
	/// Plays SonidoMarchasFX the same way, through the same AudioSource.
	/// </summary>
	public virtual void SonidoMarchas() 
	{
		GetComponent<AudioSource>().PlayOneShot(SonidoMarchasFX, 1);
	}
	
}

/*
 * Shows which star the player earned, picking the message from the Level preference, and plays a
 * coin sound when Coin is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasStar : MonoBehaviour
{
    public AudioClip CoinFx;

    public GameObject Text;

    // Use this for initialization
    void Start ()
    {
	    Text = GameObject.Find("Text");
	
	    // Only levels 10, 20, 30 and 40 set a message; any other value keeps the object's existing
	    // text.
	    if (PlayerPrefs.GetInt("Level") == 10) Text.GetComponent<Text>().text = "You got the Arid star !!!" ;
	    if (PlayerPrefs.GetInt("Level") == 20) Text.GetComponent<Text>().text = "You got the Forest star !!!";
	    if (PlayerPrefs.GetInt("Level") == 30) Text.GetComponent<Text>().text = "You got the Snow star !!!" ;
        if (PlayerPrefs.GetInt("Level") == 40) Text.GetComponent<Text>().text = "You got the Mars star !!!";
    }

    // Update is called once per frame
    void Update ()
    {
    }

    public void Coin()
    {
        GetComponent<AudioSource>().PlayOneShot(CoinFx, 1f);
    }

}

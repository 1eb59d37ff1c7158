using UnityEngine;
using UnityEngine.UI;

public class CanvasStarText : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
	    // Only Level 10, 20 and 30 set a message here; other values leave the text unchanged.
	    if (PlayerPrefs.GetInt("Level") == 10) GetComponent<Text>().text = "You got the Arid star !!!" ;
	    if (PlayerPrefs.GetInt("Level") == 20) GetComponent<Text>().text = "You got the Forest star !!!";
	    if (PlayerPrefs.GetInt("Level") == 30) GetComponent<Text>().text = "You got the Snow star !!!" ;
    }

    // Update is called once per frame
    void Update ()
    {

    }
}

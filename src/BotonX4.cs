/*
 * Toggles between two-wheel and four-wheel drive: Cambio flips MarchaX4 and copies the new value
 * to the X4 flag on both wheel scripts, while Update redraws the button image from MarchaX4 every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonX4 : MonoBehaviour
{

    public bool MarchaX4;
    public Sprite X2Sprite;
    public Sprite X4Sprite;

    public GameObject RuedaDel;
    public GameObject RuedaTras;

    // Use this for initialization
    void Start ()
    {
	    // Start replaces any wheels set in the inspector with the scene objects named RuedaDel and
	    // RuedaTras, so those names must exist in the scene.
	    RuedaDel = GameObject.Find("RuedaDel");
	    RuedaTras = GameObject.Find("RuedaTras");
    }
	
    // Update is called once per frame
    void Update ()
    {

	    if (MarchaX4 == false) GetComponent<Image>().sprite = X2Sprite;
	    if (MarchaX4 == true) GetComponent<Image>().sprite = X4Sprite;
    }

    public void Cambio ()
    {

        if (MarchaX4 == false)
        {
            MarchaX4 = true;
            RuedaDel.GetComponent<RuedaDelScript1>().X4 = true;
            RuedaTras.GetComponent<RuedaTrasScript>().X4 = true;
        }

        else if (MarchaX4 == true)
        {
            MarchaX4 = false;
            RuedaDel.GetComponent<RuedaDelScript1>().X4 = false;
            RuedaTras.GetComponent<RuedaTrasScript>().X4 = false;
        }
    }
}

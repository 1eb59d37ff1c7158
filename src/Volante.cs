/*
 * Swaps this UI image's sprite each frame to show the car's Derecha state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class Volante : MonoBehaviour
{
    private GameObject Coche;

    public Sprite Sprite1;

    public Sprite Sprite2;

    public virtual void Start()
    {
        // An object named "COCHE" with a CocheScript must exist, or Update fails on every frame.
        Coche = GameObject.Find("COCHE");
    }

    public virtual void Update()
    {
        // Sprite1 is shown while Derecha is false, and Sprite2 while it is true.
        if (!Coche.GetComponent<CocheScript>().Derecha) {
            GetComponent<Image>().sprite = Sprite1;
        }
        if (Coche.GetComponent<CocheScript>().Derecha == true) {
            GetComponent<Image>().sprite = Sprite2;
        }
    }

    public virtual void Main()
    {
    }
}

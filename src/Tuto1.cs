/*
 * Pauses the game and shows one tutorial panel, chosen by Tuto (1, 2 or 3), the first time a
 * "Coche" object enters this trigger. Tuto1Completed later hides that panel and resumes the game.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class Tuto1 : MonoBehaviour
{
    public int Tuto;

    public GameObject ff;

    public GameObject Tuto2;

    public GameObject Tuto3;

    public bool Usado;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter2D(Collider2D Coll)
    {
        if (Coll.gameObject.tag == "Coche") {
            // Usado makes each trigger fire only once, and only the branch whose number equals
            // Tuto can match.
            if ((Tuto == 1 && !Usado)) {
                // Setting timeScale to 0 freezes physics and scaled time, and the zero listener
                // volume mutes all sound while the panel is open.
                Time.timeScale = 0f;
                ff.SetActive(true);
                AudioListener.volume = 0f;
                Usado = true;
            }
            if ((Tuto == 2 && !Usado)) {
                Time.timeScale = 0f;
                Tuto2.SetActive(true);
                AudioListener.volume = 0f;
                Usado = true;
            }
            if ((Tuto == 3 && !Usado)) {
                Time.timeScale = 0f;
                Tuto3.SetActive(true);
                AudioListener.volume = 0f;
                Usado = true;
            }
        }
    }

    public virtual void Tuto1Completed()
    {
        // Usado is never cleared here, so a finished tutorial does not reappear when the car
        // re-enters.
        if (Tuto == 1) {
            Time.timeScale = 1f;
            ff.SetActive(false);
            AudioListener.volume = 1f;
        }
        if (Tuto == 2) {
            Time.timeScale = 1f;
            Tuto2.SetActive(false);
            AudioListener.volume = 1f;
        }
        if (Tuto == 3) {
            Time.timeScale = 1f;
            Tuto3.SetActive(false);
            AudioListener.volume = 1f;
        }
    }

    public virtual void Main()
    {
    }
}

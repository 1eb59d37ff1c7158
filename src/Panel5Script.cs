/*
 * Runs a ten-button level-select panel for levels 31 to 40, keeping its progress under the
 * Snow2Desbloqueado key. Start hides Upgrade for full-game players, seeds progress when it is
 * unset and enables each button from progress and the FullGame flag. Every LevelNN method plays
 * Sonido, records its number under "Level" and starts LoadLevel. LoadLevel waits 0.6 seconds and
 * then loads the scene "Level" followed by that number. The same level numbers and the "Level" key
 * are used by Panel4Script, but this panel reads a different progress key, and its level 31 loads
 * Level31.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Panel5Script : MonoBehaviour {

    /// <summary>
    /// The only state shared between the click methods and LoadLevel. It is written before
    /// StartCoroutine and read after the delay, so two clicks within 0.6 seconds both resolve to
    /// the later level.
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

    public virtual void Start()
    {
        // Requires FullGame to be exactly 1. The default 0 for a missing key leaves Upgrade as it
        // is in the scene.
        if (PlayerPrefs.GetInt("FullGame") == 1)
        {
            Upgrade.SetActive(false);
        }
        // Seeds progress only when the stored value is 0, covering a missing key. A stored value
        // below 31 but not 0 is kept, and Boton2 to Boton10 stay disabled.
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") == 0)
        {
            PlayerPrefs.SetInt("Snow2Desbloqueado", 31);
        }
        // Boton1 ignores Snow2Desbloqueado and follows FullGame alone.
        if (PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton1.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton1.GetComponent<Button>().interactable = false;
        }
        // Button N, for N from 2 to 10, needs Snow2Desbloqueado of at least 30 + N together with
        // FullGame == 1. For example, a value of 37 with FullGame = 1 enables Boton1 to Boton7 and
        // disables Boton8 to Boton10. With FullGame anything but 1, every button is disabled.
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 32 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton2.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton2.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 33 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton3.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton3.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 34 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton4.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton4.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 35 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton5.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton5.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 36 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton6.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton6.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 37 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton7.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton7.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 38 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton8.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton8.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 39 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton9.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton9.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("Snow2Desbloqueado") >= 40 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton10.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton10.GetComponent<Button>().interactable = false;
        }
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Every LevelNN method keeps this order: sound, saved preference, field, coroutine. The field
    /// has to be set before the coroutine's wait ends, and setting it first guarantees that.
    /// </summary>
    public virtual void Level31()
    {
        // GetComponent finds the AudioSource on this same GameObject. PlayOneShot layers the clip
        // over any sound already playing.
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 31);
        Level = 31;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level32()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 32);
        Level = 32;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level33()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 33);
        Level = 33;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level34()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 34);
        Level = 34;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level35()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 35);
        Level = 35;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level36()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 36);
        Level = 36;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level37()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 37);
        Level = 37;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level38()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 38);
        Level = 38;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level39()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 39);
        Level = 39;
        StartCoroutine(LoadLevel());
    }

    public virtual void Level40()
    {
        GetComponent<AudioSource>().PlayOneShot(Sonido);
        PlayerPrefs.SetInt("Level", 40);
        Level = 40;
        StartCoroutine(LoadLevel());
    }

    /// <summary>
    /// Maps Level to a scene through independent fixed branches. At most one branch matches, and a
    /// value outside 31 to 40 loads nothing.
    /// </summary>
    public virtual IEnumerator LoadLevel()
    {
        // WaitForSeconds counts scaled time, so the load is held back for as long as
        // Time.timeScale is 0.
        yield return new WaitForSeconds(0.6f);
        if (Level == 31)
        {
            Application.LoadLevel("Level31");
        }
        if (Level == 32)
        {
            Application.LoadLevel("Level32");
        }
        if (Level == 33)
        {
            Application.LoadLevel("Level33");
        }
        if (Level == 34)
        {
            Application.LoadLevel("Level34");
        }
        if (Level == 35)
        {
            Application.LoadLevel("Level35");
        }
        if (Level == 36)
        {
            Application.LoadLevel("Level36");
        }
        if (Level == 37)
        {
            Application.LoadLevel("Level37");
        }
        if (Level == 38)
        {
            Application.LoadLevel("Level38");
        }
        if (Level == 39)
        {
            Application.LoadLevel("Level39");
        }
        if (Level == 40)
        {
            Application.LoadLevel("Level40");
        }
    }
}

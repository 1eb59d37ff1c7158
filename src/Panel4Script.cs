/*
 * Runs a ten-button level-select panel for levels 31 to 40, keeping its progress under the
 * MarsDesbloqueado key. Start hides the Upgrade object for full-game players, seeds progress when
 * it is unset and enables buttons by progress and the FullGame flag. Each LevelNN method plays
 * Sonido, saves its number under "Level" and starts LoadLevel. After a 0.6 second wait, LoadLevel
 * picks the scene from the Level field. Level 31 opens the Tuto2 scene; every other level opens
 * the scene named after its number.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Panel4Script : MonoBehaviour {

    /// <summary>
    /// Shared between the LevelNN methods and LoadLevel. It must be assigned before StartCoroutine
    /// because LoadLevel reads it after its wait. A second click inside 0.6 seconds makes both
    /// pending coroutines load the later level.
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
        // Only the exact value 1 counts as the full game. A missing key reads as 0, so Upgrade
        // stays as it is in the scene.
        if (PlayerPrefs.GetInt("FullGame") == 1)
        {
            Upgrade.SetActive(false);
        }
        // Seeds progress only when the stored value is 0, meaning the key is missing or holds
        // zero. A nonzero value below 31, such as 5, is kept as it is. With 5, Boton2 to Boton10
        // stay disabled.
        if (PlayerPrefs.GetInt("MarsDesbloqueado") == 0)
        {
            PlayerPrefs.SetInt("MarsDesbloqueado", 31);
        }
        // Writes the ForestDesbloqueado value to the console. It plays no part in setting the
        // buttons below.
        print(PlayerPrefs.GetInt("ForestDesbloqueado"));
        // Boton1 is governed by FullGame alone, whatever the progress value is.
        if (PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton1.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton1.GetComponent<Button>().interactable = false;
        }
        // Button N, for N from 2 to 10, is enabled when MarsDesbloqueado is at least 30 + N and
        // FullGame == 1. For example, progress 34 with FullGame = 1 enables Boton1 to Boton4 and
        // disables Boton5 to Boton10. If FullGame is anything other than 1, all ten are disabled.
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 32 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton2.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton2.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 33 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton3.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton3.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 34 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton4.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton4.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 35 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton5.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton5.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 36 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton6.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton6.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 37 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton7.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton7.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 38 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton8.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton8.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 39 && PlayerPrefs.GetInt("FullGame") == 1)
        {
            Boton9.GetComponent<Button>().interactable = true;
        }
        else
        {
            Boton9.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt("MarsDesbloqueado") >= 40 && PlayerPrefs.GetInt("FullGame") == 1)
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
    /// Each LevelNN method uses the same order: play the sound on this object's AudioSource, store
    /// the number in PlayerPrefs, set the field, then start the coroutine.
    /// </summary>
    public virtual void Level31()
    {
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
    /// Chooses the scene through separate fixed branches. A Level value outside 31 to 40 matches
    /// none, and nothing loads.
    /// </summary>
    public virtual IEnumerator LoadLevel()
    {
        // WaitForSeconds runs on scaled time, so the load waits for as long as Time.timeScale
        // stays at 0.
        yield return new WaitForSeconds(0.6f);
        if (Level == 31)
        {
            // Level 31 is the one branch whose scene name is not built from the number. The
            // "Level" preference still holds 31 when Tuto2 opens.
            Application.LoadLevel("Tuto2");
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

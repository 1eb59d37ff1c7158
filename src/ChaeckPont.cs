/*
 * Counts checkpoints passed, out of three, in the shared CheckPoint preference, which Start resets
 * to 0. The first time an object tagged Coche enters the trigger, the checkpoint plays its Ok
 * animation and, 0.4 s later, raises the count by one and shows it on both text meshes.
 */
using UnityEngine;
using System.Collections;

public class ChaeckPont : MonoBehaviour
{
    public GameObject Texto;
    public GameObject Sombra;
    public AudioClip SonidoFX;

    bool Activo;

    public ChaeckPont()
    {
        // Activo makes each checkpoint count only once: it is cleared on the first car contact and
        // never set again.
        Activo = true;
    }

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("CheckPoint", 0);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public IEnumerator OnTriggerEnter2D(Collider2D Coll)
    {

        if (Coll.gameObject.tag == "Coche" && Activo == true)
        {
            Activo = false;
            GetComponent<Animator>().SetBool("Ok", true);

            yield return new WaitForSeconds(0.4f);

            // Each check ends with yield break, so only one step runs per pass; for example, 1
            // becomes 2 and shows 2/3, and at 3 nothing changes.
            if (PlayerPrefs.GetInt("CheckPoint") == 0)
            {
                PlayerPrefs.SetInt("CheckPoint", 1);
                Texto.GetComponent<TextMesh>().text = "1/3";
                Sombra.GetComponent<TextMesh>().text = "1/3";
                yield break;
            }

            if (PlayerPrefs.GetInt("CheckPoint") == 1)
            {
                PlayerPrefs.SetInt("CheckPoint", 2);
                Texto.GetComponent<TextMesh>().text = "2/3";
                Sombra.GetComponent<TextMesh>().text = "2/3";
                yield break;
            }

            if (PlayerPrefs.GetInt("CheckPoint") == 2)
            {
                PlayerPrefs.SetInt("CheckPoint", 3);
                Texto.GetComponent<TextMesh>().text = "3/3";
                Sombra.GetComponent<TextMesh>().text = "3/3";
                yield break;
            }
        }
    }

    public void Sonido()
    {
        GetComponent<AudioSource>().PlayOneShot(SonidoFX, 1f);
    }
}

using UnityEngine;

public class BacktoMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Both handlers load scenes by name, so those names must exist in the build settings.
    /// </summary>
    public void BackToMenu()
    {
        Application.LoadLevel("MenuPrincipal");
    }

    public void FullVersion()
    {
        Application.LoadLevel("FullVersion");
    }
}

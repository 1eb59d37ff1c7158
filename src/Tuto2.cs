/*
 * Loads the scene named "Level31" by name when CargaLevelMars is called.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class Tuto2 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void CargaLevelMars()
    {
        Application.LoadLevel("Level31");
    }

    public virtual void Main()
    {
    }
}

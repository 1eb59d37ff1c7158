using UnityEngine;

public class Chispas : MonoBehaviour
{
    public float Duracion;

	// Use this for initialization
	void Start ()
    {
        // Removes the spark after Duracion seconds; a value of zero removes it at the end of the
        // frame.
        Destroy(this.gameObject, Duracion);
	}

	// Update is called once per frame
	void Update ()
    {
	}
}

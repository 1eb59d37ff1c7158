using UnityEngine;

public class CocheMenu : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
    }

    // Update is called once per frame
    void Update ()
    {
    }

    /// <summary>
    /// Any trigger contact stops the car in place, clearing both axes of velocity and its spin, and
    /// makes it kinematic.
    /// </summary>
    void OnTriggerEnter2D(Collider2D Coll)
    {
        int Velocidad0 = 0;

        Vector2 Vel0X = GetComponent<Rigidbody2D>().velocity;
        Vel0X.x = Velocidad0;
        GetComponent<Rigidbody2D>().velocity = Vel0X;

        int Velocidad0Y = 0;

        Vector2 Vel0Y = GetComponent<Rigidbody2D>().velocity;
        Vel0Y.y = Velocidad0Y;
        GetComponent<Rigidbody2D>().velocity = Vel0Y;

        GetComponent<Rigidbody2D>().isKinematic = true;
        GetComponent<Rigidbody2D>().angularVelocity = 0;
    }
}

/*
 * Stops the body when it enters any trigger. Linear velocity is cleared axis by axis, then the
 * body turns kinematic with zero spin, so physics no longer moves it.
 */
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

    void OnTriggerEnter2D(Collider2D Coll)
    {
        Vector2 Vel0X = GetComponent<Rigidbody2D>().velocity;
        Vel0X.x = 0;
        GetComponent<Rigidbody2D>().velocity = Vel0X;

        Vector2 Vel0Y = GetComponent<Rigidbody2D>().velocity;
        Vel0Y.y = 0;
        GetComponent<Rigidbody2D>().velocity = Vel0Y;

        GetComponent<Rigidbody2D>().isKinematic = true;
        GetComponent<Rigidbody2D>().angularVelocity = 0;
    }
}

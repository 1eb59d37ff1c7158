using UnityEngine;

public class Earth : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Spins about the vertical axis at 7 degrees per second, independent of frame rate.
        transform.Rotate(Vector3.up * 7 * Time.deltaTime);
    }
}

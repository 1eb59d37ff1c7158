/*
 * Start makes the body kinematic and loads the Chispas prefab, and every collision spawns one
 * Chispas at each contact point. TiraCapo disables the hinge joint and detaches the object from
 * its parent.
 */
using UnityEngine;

public class Capo : MonoBehaviour
{
    public bool CapoAbierto;
    public GameObject Chispas;

    // Use this for initialization
    void Start ()
    {
        this.Chispas = (GameObject)Resources.Load("Chispas");
        GetComponent<Rigidbody2D>().isKinematic = true;
    }

    // Update is called once per frame
    void Update ()
    {
    }

    void OnCollisionEnter2D(Collision2D Coll)
    {
        foreach (ContactPoint2D contacto in Coll.contacts)
        {
            Instantiate(this.Chispas, contacto.point, Quaternion.identity);
        }
    }

	public void TiraCapo ()
    {
        GetComponent<HingeJoint2D>().enabled = false;
        this.gameObject.transform.parent = null;	
	}
}

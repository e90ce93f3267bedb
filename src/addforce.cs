using UnityEngine;

public class addforce : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "trafic")
        {
            // Always pushes along world +Z whatever the hit direction; the traffic object needs a
            // Rigidbody.
            other.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.forward * 100, ForceMode.Impulse);
        }
    }

}

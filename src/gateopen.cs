using UnityEngine;

public class gateopen : MonoBehaviour
{
    public Animator anm;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Enter and exit set the same IsOpen flag, so the gate stays open only while the player is
    /// inside.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            anm.SetBool("IsOpen", true);
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            anm.SetBool("IsOpen", false);
        }
    }
}

/*
 * While a Player-tagged collider stays in this trigger, hides parkingcubeof and arrowof and shows
 * arrowon, repeating each physics step.
 */
using UnityEngine;

public class carparking : MonoBehaviour
{
    public GameObject parkingcubeof;
    public GameObject arrowof;
    public GameObject arrowon;
    public void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            parkingcubeof.SetActive(false);
            arrowof.SetActive(false);
            arrowon.SetActive(true);
        }

    }
}

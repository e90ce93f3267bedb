/*
 * Activates the car at index Main_Menu.Car_Count in cars and makes it the RCC_Camera's target.
 */
using UnityEngine;

public class cameraSwitch : MonoBehaviour
{
    public RCC_Camera cam;

    public GameObject[] cars;
    void Start()
    {
        cars[Main_Menu.Car_Count].SetActive(true);
        cam.playerCar= cars[Main_Menu.Car_Count].transform;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

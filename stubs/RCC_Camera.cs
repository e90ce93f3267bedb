// Plain stand-in for the car-follow camera of a third-party vehicle asset: the car it follows.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}

using UnityEngine;

public class Main_Menu : MonoBehaviour
{
    // The level picked, from 1, and the car picked, from 0.
    public static int levlnum;
    public static int Car_Count;
}

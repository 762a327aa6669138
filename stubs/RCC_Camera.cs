// Stand-in for the follow camera of an outside vehicle package that no registry serves: it only
// keeps the car it is told to follow.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public GameObject car;

    public void SetPlayerCar(GameObject player)
    {
        car = player;
    }
}

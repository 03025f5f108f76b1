using UnityEngine;

public class Item : MonoBehaviour
{
    // True while the item lies in the car's load area, the collider tagged "Car".
    public bool CheckIsOnCar;

    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Car"))
            CheckIsOnCar = true;
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Car"))
            CheckIsOnCar = false;
    }
}

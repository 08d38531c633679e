/*
 * Turns the object 1 degree about its local y axis every frame.
 */
using UnityEngine;

public class rotate : MonoBehaviour {

    void Update()
    {
        transform.Rotate(new Vector3(0, +1, 0));
    }
}

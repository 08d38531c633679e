/*
 * Turns the object 2 degrees per frame about local y, opposite to rotate.
 */
using UnityEngine;

public class rotate2 : MonoBehaviour {

    void Update()
    {
        transform.Rotate(new Vector3(0, -2, 0));
    }
}

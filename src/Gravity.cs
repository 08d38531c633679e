using UnityEngine;

public class Gravity : MonoBehaviour
{
    // Use this for initialization
    void Start () {
        // Gravity points along positive z, so fired balls curve forward rather than fall.
        Physics.gravity = new Vector3(0f, 0f, 12.0f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}

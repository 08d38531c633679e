using UnityEngine;

public class protect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Keeps this object alive when scenes change.
        DontDestroyOnLoad(this);
    }

    void Update()
    {
    }
}

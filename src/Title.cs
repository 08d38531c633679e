/*
 * Loads the "ballgame" scene as soon as the space key is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Title : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            SceneManager.LoadScene("ballgame");
        }
    }
}

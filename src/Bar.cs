/*
 * Adds points to the shared score and destroys this object when it collides with a RedBar- or
 * BlueBar-tagged object.
 */
using UnityEngine;

public class Bar : MonoBehaviour
{
    public Score score;
    void Start()
    {
        // If this path does not exist in the scene, Find returns null and the next line throws.
        GameObject ScoreText = GameObject.Find("GameController/Canvas/ScoreText");
        score = ScoreText.GetComponent<Score>();
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "RedBar")
        {
            // A RedBar hit adds 5 and a BlueBar hit adds 15; other tags neither score nor destroy.
            score.addScore(5);
            Destroy(this.gameObject);
        }
        else if (collision.gameObject.tag == "BlueBar")
        {
            score.addScore(15);
            Destroy(this.gameObject);
        }
    }
}

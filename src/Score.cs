/*
 * Holds an integer score and writes it to a UI Text label, adding points from addScore calls and
 * from this object's own collisions with tagged bars.
 */
using UnityEngine;
using UnityEngine.UI;


public class Score : MonoBehaviour
{

    int score;
    public Text ScoreText;

    public Score()
    {
    }

    void Start()
    {

        score = 0;
        ScoreText.text = "とくてん: " + score;
        SetScore();
    }
    public void addScore(int tokuten)
    {
        // Marks this object to survive scene loads from the first time points are added.
        DontDestroyOnLoad(this);
        score += tokuten;
        SetScore();
    }

    void Update()
    {
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "RedBar")
        {
            // This object's own collisions add 1 for RedBar and 2 for BlueBar; any other tag just
            // refreshes the label.
            score += 1;

        }
        else if (collision.gameObject.tag == "BlueBar")
        {
            score += 2;
        }
        SetScore();
    }
    
    void SetScore()
    {
        ScoreText.text = string.Format("とくてん:{0}", score);
    }


}

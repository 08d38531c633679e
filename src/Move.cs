/*
 * Moves the object back and forth along x at 10 units per second between x = -22 and x = 22.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    /// <summary>
    /// True while heading toward +x; flipped once x reaches either bound.
    /// </summary>
    bool m_xPlus = true;

    public Move()
    {
    }

    void Update()
    {

        if (m_xPlus)
        {
            transform.position += new Vector3(10 * Time.deltaTime, 0, 0);
            if (transform.position.x >= 22)
            {
                m_xPlus = false;
            }
        }
        else
        {
            // Mirrors the forward branch, stepping back until x is at or below -22.
            transform.position -= new Vector3(10 * Time.deltaTime, 0, 0);
            if (transform.position.x <= -22)
            {
                m_xPlus = true;
            }
        }

    }
}

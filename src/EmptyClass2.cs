/*
 * Moves the object back and forth along x at 10 units per second, reversing at x = 22 and x = -22.
 */
using UnityEngine;

public class EmptyClass2 : MonoBehaviour
{
    bool m_xPlus = true;
    void Update()
    {
        if (m_xPlus)
        {
            transform.position += new Vector3(10 * Time.deltaTime,0,0);
            // The bound is checked after moving, so x can pass 22 by up to one frame's step before
            // turning.
            if (transform.position.x >= 22)
            {
                m_xPlus = false;
            }
        }
        else {
            transform.position -= new Vector3(10 * Time.deltaTime,0,0);
            if(transform.position.x <= -22)
            {
                m_xPlus = true;

            }
        }
    }
}

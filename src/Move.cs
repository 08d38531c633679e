using UnityEngine;

public class Move : MonoBehaviour
{
    bool m_Yplus = true;

    public Move()
    {
    }

    void Update()
    {

        if (m_Yplus)
        {
            // Same back-and-forth motion as EmptyClass2 between x of -22 and 22.
            transform.position += new Vector3(10 * Time.deltaTime, 0, 0);
            if (transform.position.x >= 22)
            {
                // The flag governs x motion despite its name.
                m_Yplus = false;
            }
        }
        else
        {
            transform.position -= new Vector3(10 * Time.deltaTime, 0, 0);
            if (transform.position.x <= -22)
            {
                m_Yplus = true;
            }
        }

    }
}

/*
 * Counts Z presses down from shotCount and loads the end scene 15 seconds after the count reaches
 * zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
//ステージの終わる判定

public class ballgame : MonoBehaviour {
    public int shotCount = 10;
    void Start () {
        
    }
	
	// 毎フレーム呼ばれます
	void Update () {
		if(Input.GetKeyDown("z"))
        {
            shotCount--;
            // Only hitting exactly zero schedules the load; later presses go negative and schedule
            // nothing more.
            if (shotCount == 0)
            {
                Invoke("DelayMethod", 15);
            }
        }
	}


    void DelayMethod()
    {
        
        SceneManager.LoadScene("end scene ballgame");

       



    }
}

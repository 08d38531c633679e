using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class end : MonoBehaviour {
	void Start () {
        // Returns to the title five seconds after the end scene starts.
        Invoke("DelayMethod",5);

    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void DelayMethod()
    {
        SceneManager.LoadScene("title");

    }
}

using UnityEngine;

public class EmptyClass : MonoBehaviour{

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Destroys this object when it hits anything tagged RedBar or BlueBar, without scoring.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "RedBar")
		{
			Destroy(this.gameObject);
		}
		else if (collision.gameObject.tag == "BlueBar")
		{
			Destroy(this.gameObject);
		}
	}
}

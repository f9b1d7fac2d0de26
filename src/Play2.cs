using UnityEngine;

public class Play2 : MonoBehaviour {
	public GameObject fall;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only shows the fall panel; life and time scale stay untouched.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "fall") {
			
			fall.SetActive (true);
		}
	}
}

using UnityEngine;

public class Rotate : MonoBehaviour {
	public float speed=5;
	// Use this for initialization
	void Start () {
	
	}
	
	 void Update() {
		
		// Degrees per frame, not per second, so spin follows frame rate.
		transform.Rotate(0,-speed,0);
	}
}

/*
 * When the player enters this trigger, plays the animation, then half a second later hides the
 * man, shows the level-complete panel, saves progress and freezes time.
 */
using UnityEngine;
using System.Collections;

public class MAn : MonoBehaviour {
	protected Animation ani;
	public GameObject man,Level_complete;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		ani = GetComponent<Animation> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("Player")) 
		{
			ani.Play ();
			StartCoroutine (complete_level ());
		}
	}
	IEnumerator complete_level()
	{
		yield return new WaitForSeconds (.5f);
		man.SetActive (false);
		Level_complete.SetActive (true);
		int value = PlayerPrefs.GetInt ("count");
		// Adds one to the saved count only when this level's build index is above it. For example,
		// a count of 2 on level 3 becomes 3, while replaying older levels changes nothing.
		if (Application.loadedLevel > value) {
			value++;
		}
		PlayerPrefs.SetInt ("count", value);
		Time.timeScale = 0f;

	}
}

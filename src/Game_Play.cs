/*
 * Runs a bus level from the triggers and collisions on the player's bus. A pickup stop lets
 * passengers walk aboard, and reaching the end drops them off and shows the win panel. Falls,
 * game-over zones or ten hits show failure panels. The static pick flag is set at the pickup stop
 * and read in the end-of-level check, so a level only completes after a pickup. The win panel and
 * the lose panels freeze play by setting Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Game_Play : MonoBehaviour {
	public GameObject Canvas;
	public GameObject stop_cube1,stop_cube2;
	public GameObject level_complete,van_fall,level_faild;
	public GameObject Pick_cube;
	public static bool pick;
	public Passengerscript passenger1;
	public Passengerscript passenger2;
	public Passengerscript passenger1_drop;
	public Passengerscript passenger2_drop;

	public Slider life;


    // Use this for initialization
    void Start () {
		Time.timeScale = 1f;
		// pick is static and keeps its value across scene loads, so it is reset here. Otherwise a
		// value left over from an earlier level would let this one complete without a pickup.
		pick = false;
		passenger1.enabled = false;
		passenger2.enabled = false;
		passenger1_drop.enabled = false;
		passenger1_drop.transform.gameObject.SetActive (false);
		passenger2_drop.enabled = false;
		passenger2_drop.transform.gameObject.SetActive (false);
		life.maxValue = 100f;
		life.minValue = 0f;
		life.value = life.maxValue;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Van_fall") 
		{
			van_fall.SetActive (true);
		}
		if (other.gameObject.tag == "stop1") 
		{
			pick = true;
			StartCoroutine (pick_passenger());
			Pick_cube.SetActive (false);
		}
		if (other.gameObject.tag == "Level_complete") 
		{
			
			StartCoroutine (level_comp ());
		}
		if (other.gameObject.tag == "gameOver") 
		{
			level_faild.SetActive (true);
			life.gameObject.SetActive (false);
			Time.timeScale = 0f;
            AdsManager.Instance.ShowHeyzappAmob();
        }
	}
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.CompareTag("Hit")) 
		{
			// Each hit removes 10 of 100 points. The slider keeps its value inside 0 to 100, so
			// the tenth hit gives exactly 0 and fails the level.
			life.value -= 10f; 
			if (life.value == 0) 
			{
				level_faild.SetActive (true);
				life.gameObject.SetActive (false);
				Time.timeScale = 0f;
               
                    AdsManager.Instance.ShowHeyzappAmob();
                 
            }
		}

	}
  
	IEnumerator pick_passenger()
	{
		stop_cube1.SetActive (true);
		Canvas.SetActive (false);
		passenger1.enabled = true;
		passenger2.enabled = true;
		// This wait runs on scaled time: the canvas stays hidden and the stop cube stays shown for
		// 3 seconds while the passengers walk to the doors.
		yield return new WaitForSeconds(3f);
		Canvas.SetActive (true);
		stop_cube1.SetActive (false);

	}
	IEnumerator level_comp()
	{
		if (pick) 
		{
			stop_cube2.SetActive (true);
			Canvas.SetActive (false);
			life.gameObject.SetActive (false);
			passenger1_drop.enabled = true;
			passenger1_drop.transform.gameObject.SetActive (true);
			passenger2_drop.enabled = true;
			passenger2_drop.transform.gameObject.SetActive (true);
			yield return new WaitForSeconds(3f);
			level_complete.SetActive (true);
			Time.timeScale = 0f;
            AdsManager.Instance.ShowUnityAdmobApplovin();
        } 
		else 
		{
			stop_cube2.SetActive (false);
		}
	}
}

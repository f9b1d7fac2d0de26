/*
 * Counts down a time limit that depends on the level chosen in the selection screen and shows it
 * as a three-digit number. Start must run TimeSetting before Update begins subtracting frame time.
 * When the shown text reaches 000, the game-over object is activated and the time scale is set to
 * zero. Scaled deltaTime is then zero, so the countdown stops, though Update keeps running.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Timer1 : MonoBehaviour {
    public GameObject game_over;
    float my_time;
    public Text time;

    // Use this for initialization
    void Start () {
        TimeSetting();
    }
	
	// Update is called once per frame
	void Update () {
        
        my_time -= Time.deltaTime;
        // The "000" format rounds to the nearest whole second, so 0.4 seconds left already shows
        // 000 and ends the round.
        time.text = my_time.ToString("000");
        
        if(time.text == "000")
        {

            game_over.SetActive(true);
            Time.timeScale = 0;

        }
	}

    /// <summary>
    /// Reads the static level number set by level_Selection; a value outside 1 to 10 leaves my_time
    /// at its default of 0.
    /// </summary>
    void TimeSetting()
    {
        if(level_Selection.level_no == 1)
        {
            my_time = 70f;
        }

        if (level_Selection.level_no == 2)
        {
            my_time = 70f;
        }

        if (level_Selection.level_no == 3)
        {
            my_time = 80f;
        }

        if (level_Selection.level_no == 4)
        {
            my_time = 80f;
        }

        if (level_Selection.level_no == 5)
        {
            my_time = 75f;
        }

        if (level_Selection.level_no == 6)
        {
            my_time = 70f;
        }

        if (level_Selection.level_no == 7)
        {
            my_time = 70f;
        }

        if (level_Selection.level_no == 8)
        {
            my_time = 90f;
        }

        if (level_Selection.level_no == 9)
        {
            my_time = 100f;
        }

        if (level_Selection.level_no == 10)
        {
            my_time = 100f;
        }
    }
}

/*
 * Reads the saved unlocked-level count at start and hides one child of levels for each unlocked
 * level from 2 upward.
 */
using UnityEngine;

public class Unlocl_level_Images : MonoBehaviour {

    int unlocked_levels;
    public GameObject levels;

    // Use this for initialization
    void Start () {
        unlocked_levels = PlayerPrefs.GetInt("levels");
        LevelImages();
    }
	
	 void Update () {
      
    }

    void LevelImages()
    {
        // The child index is the level plus 8, so level 2 hides child 10; a count of 0 or 1 hides
        // nothing.
        for (int i = 2; i <= unlocked_levels; i++)
            levels.transform.GetChild(i+8).gameObject.SetActive(false);
    }
}

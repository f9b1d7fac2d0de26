/*
 * When enabled, saves one past the current level as the unlocked-level count, unless a higher
 * count is already stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Unlock_level : MonoBehaviour {
    private void OnEnable()
    {
        if(PlayerPrefs.GetInt("levels") < level_Selection.level_no + 1)
        PlayerPrefs.SetInt("levels", level_Selection.level_no + 1);
    }

    private void OnDisable()
    {
        
    }
}

/*
 * Handles the in-level pause, resume, menu, restart and next buttons. It loads scenes by build
 * index and sets Time.timeScale back to 1 so a frozen level runs again, and some buttons also show
 * or remove ads through the AdsManager singleton.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class CanvesScripts : MonoBehaviour {
	public GameObject pause_panel;
    // Use this for initialization
    void Start () {
		Time.timeScale = 1f;
        AdsManager.Instance.DestroyNativeLargeBottomLeft();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void pause()
	{
		pause_panel.SetActive (true);
		// A time scale of zero freezes physics and scaled-time waits while the pause panel is up,
		// and resume sets it back to 1.
		Time.timeScale = 0f;
        AdsManager.Instance.ShowUnityHeyzappApplovin();
    }
	public void resume()
	{
		pause_panel.SetActive (false);
		Time.timeScale = 1f;
	}
	public void menu()
	{
		SceneManager.LoadScene (0);
		Time.timeScale = 1f;

        AdsManager.Instance.DestroyNativeSmallTopCentre();

    }

	public void Restart()
	{
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
		Time.timeScale = 1f;
    }
	public void next()
	{
		// Loads the next scene in build order, for example index 3 to 4, and raises the shared
		// static level counter to match.
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex+1);
		level_Selection.level_no++;
        Time.timeScale = 1f;
    }
}

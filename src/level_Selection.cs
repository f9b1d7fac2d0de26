/*
 * Handles the level-selection menu buttons. Each level button stores its number in the static
 * level_no, which Timer1 and Unlock_level read in the next scene. The button then shows the
 * loading panel, plays the click sound, loads that level's scene and requests ads. Escape returns
 * to scene 0, and Back closes the selection panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level_Selection : MonoBehaviour {
	public AudioClip btn_click;
	/// <summary>
	/// Static so that it survives the scene load and can be read by scripts in the level scene.
	/// </summary>
	public static int level_no;
	public GameObject[] lockImages;
    public GameObject loading_panel;
    public GameObject Selection_panel;

	// Use this for initialization
	void Start () {


		 // Restores normal speed, because Timer1 sets the time scale to 0 on game over and it
		 // stays that way across scene loads.
		 Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(0);
        }

	}
		
	
	
	public void level_1()
	{
		// The scene index is always the level number plus one, so level 1 loads scene 2 and level
		// 10 loads scene 11.
		level_no = 1;
        StartCoroutine(loading());
        Application.LoadLevel(2); 
        AudioSource.PlayClipAtPoint(btn_click,transform.position);
		// Ads are requested after the scene load is asked for, so these calls run in the same
		// frame before the new scene replaces this one.
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
	}
	public void level_2()
	{
		level_no = 2;
        StartCoroutine(loading());
        Application.LoadLevel(3); 
        AudioSource.PlayClipAtPoint(btn_click,transform.position);
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
	}
	public void level_3()
	{
		level_no = 3;
        StartCoroutine(loading());
        AudioSource.PlayClipAtPoint(btn_click,transform.position);
		Application.LoadLevel(4); 
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
	}
	public void level_4()
	{
		level_no = 4;
        StartCoroutine(loading());
        AudioSource.PlayClipAtPoint(btn_click,transform.position);
		Application.LoadLevel(5);
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
	}
	public void level_5()
	{
		level_no = 5;
	    StartCoroutine(loading());
		AudioSource.PlayClipAtPoint(btn_click,transform.position);
		Application.LoadLevel(6);
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
	}
    public void level_6()
    {
        level_no = 6;
        StartCoroutine(loading());
        AudioSource.PlayClipAtPoint(btn_click, transform.position);
        Application.LoadLevel(7);
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.ShownativeaddLargeBottomLeft();
    }
    public void level_7()
    {
        level_no = 7;
        StartCoroutine(loading());
        AudioSource.PlayClipAtPoint(btn_click, transform.position);
        Application.LoadLevel(8);
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.ShownativeaddLargeBottomLeft();
    }
    public void level_8()
    {
        level_no = 8;
        StartCoroutine(loading());
        AudioSource.PlayClipAtPoint(btn_click, transform.position);
        Application.LoadLevel(9);
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.ShownativeaddLargeBottomLeft();
    }
    public void level_9()
    {
        level_no = 9;
        StartCoroutine(loading());
        AudioSource.PlayClipAtPoint(btn_click, transform.position);
        Application.LoadLevel(10);
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.ShownativeaddLargeBottomLeft();
    }
    public void level_10()
    {
        level_no = 10;
        StartCoroutine(loading());
        AudioSource.PlayClipAtPoint(btn_click, transform.position);
        Application.LoadLevel(11);
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.ShownativeaddLargeBottomLeft();
    }
    /// <summary>
    /// Only hides the selection panel without loading a scene, so the menu scene stays loaded.
    /// </summary>
    public void Back()
    {
        AudioSource.PlayClipAtPoint(btn_click, transform.position);
        Selection_panel.SetActive(false);
        AdsManager.Instance.ShowAppLovin();
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the two-second wait relies on the time scale that Start
    /// set to 1.
    /// </summary>
    IEnumerator loading()
    {
        loading_panel.SetActive(true);
        yield return new WaitForSeconds(2f);
        loading_panel.SetActive(false);
    }
}

/*
 * Drives the main menu. On start it shows an interstitial ad and rearranges the native ad banners.
 * The buttons open level selection, a store page or the quit dialog. The sound buttons mute or
 * unmute all audio through AudioListener.volume and swap which of the two buttons is visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Random = UnityEngine.Random;

public class Main_menu : MonoBehaviour
{
	public GameObject loading_panel,quit;
	public GameObject Level_selection;
	public AudioClip btn_click;
	public Sprite[] sound_img;
	public GameObject sound_btn;
	bool volume;
	public GameObject soundOn; 
	public GameObject soundOff; 

	void Start ()
	{
		Time.timeScale = 1f;
		AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.ShownativeaddLargeBottomLeft();
        AdsManager.Instance.ShownativeaddsmallTopCentre();
        }


    void Update ()
	{
		// Escape, which is also the Android back button, opens the quit dialog. yes then quits the
		// app and no hides the dialog again.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			quit.SetActive (true);
            AdsManager.Instance.ShowApLovinRewardedVideo();
            }
	}

	public void play ()
	{
		AudioSource.PlayClipAtPoint (btn_click, transform.position);
		Level_selection.SetActive (true);
        AdsManager.Instance.DestroyNativeLargeBottomLeft();
    
	}
	public void more ()
	{
		AudioSource.PlayClipAtPoint (btn_click, transform.position);
		Application.OpenURL (
			"https://play.google.com/store/apps/dev?id=0000000000000000000");
	}


	public void Rate_us ()
	{
		AudioSource.PlayClipAtPoint (btn_click, transform.position);
		Application.OpenURL ("");
	}
	public void SoundOn (){

		// A global listener volume of 0 mutes every AudioSource. The on button hides and the off
		// button appears, so the next press calls SoundOff.
		AudioListener.volume = 0;
		soundOn.SetActive(false);
		soundOff.SetActive(true);



	}
	public void SoundOff (){
		AudioListener.volume = 1;
		soundOn.SetActive(true);
		soundOff.SetActive(false);
	}

	public void yes ()
	{
		AudioSource.PlayClipAtPoint (btn_click, transform.position);
		Application.Quit ();

	}
	public void no ()
	{
		AudioSource.PlayClipAtPoint (btn_click, transform.position);
		quit.SetActive (false);
	}

	/// <summary>
	/// Shows the loading panel for 3 seconds of scaled time, then shows an ad.
	/// </summary>
	IEnumerator loading ()
	{
		loading_panel.SetActive (true);
		yield return new WaitForSeconds (3f);
		loading_panel.SetActive (false);
        AdsManager.Instance.ShowUnityAdd();

    }
}

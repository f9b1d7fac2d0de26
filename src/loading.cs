/*
 * Shows two native ads on start, then loads scene index 1 after a fixed wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {

    // Use this for initialization
    void Start () {
        StartCoroutine(Loading());
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.ShownativeaddLargeTopRight();
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator Loading()
    {
        // Twenty seconds of scaled time, so the wait would never end while the time scale is zero.
        yield return new WaitForSeconds(20);
        Application.LoadLevel(1);
    }
}

/*
 * Test buttons that each call one AdsManager method to show a native ad, either large or small, to
 * check that ads display.
 */
using UnityEngine;
using UnityEngine.UI;

public class demoTest : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}


//1 ==================================================== android ==================================================== //
	#region Native Add
	public void NativeLarge()
	{
		AdsManager.Instance.nativeadd ();

	}

	public void NativeSmall()
	{
		AdsManager.Instance.ShownativeaddsmallTopLeft ();
	}

    #endregion
}

// Stand-in for the game's ad manager and the ad networks behind it: each request is printed and
// no ad is shown.
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new();

    void Request(string method) => Engine.Print("ad: " + method);

    public void ShowInterstitial() => Request(nameof(ShowInterstitial));
    public void ShowUnityAdd() => Request(nameof(ShowUnityAdd));
    public void ShowAppLovin() => Request(nameof(ShowAppLovin));
    public void ShowApLovinRewardedVideo() => Request(nameof(ShowApLovinRewardedVideo));
    public void ShowHeyzappAmob() => Request(nameof(ShowHeyzappAmob));
    public void ShowUnityAdmobApplovin() => Request(nameof(ShowUnityAdmobApplovin));
    public void ShowUnityHeyzappApplovin() => Request(nameof(ShowUnityHeyzappApplovin));
    public void nativeadd() => Request(nameof(nativeadd));
    public void ShownativeaddLargeTopLeft() => Request(nameof(ShownativeaddLargeTopLeft));
    public void ShownativeaddLargeTopRight() => Request(nameof(ShownativeaddLargeTopRight));
    public void ShownativeaddLargeBottomLeft() => Request(nameof(ShownativeaddLargeBottomLeft));
    public void ShownativeaddsmallTopLeft() => Request(nameof(ShownativeaddsmallTopLeft));
    public void ShownativeaddsmallTopCentre() => Request(nameof(ShownativeaddsmallTopCentre));
    public void DestroyNativeLargeTopLeft() => Request(nameof(DestroyNativeLargeTopLeft));
    public void DestroyNativeLargeTopRight() => Request(nameof(DestroyNativeLargeTopRight));
    public void DestroyNativeLargeBottomLeft() => Request(nameof(DestroyNativeLargeBottomLeft));
    public void DestroyNativeSmallTopCentre() => Request(nameof(DestroyNativeSmallTopCentre));
}

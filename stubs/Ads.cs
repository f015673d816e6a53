// Stand-in for the ad services: no ad network is reached; each call logs what it was asked to show.
// A rewarded video is not shown; loadReward_VideoAd raises videocomplete as a finished video would.
using System;
using UnityEngine;

public static class AdCalling
{
    public static void showAd(string placement) => Debug.Log("Ad: interstitial for " + placement);
}

public class AdCallingHelper
{
    public static AdCallingHelper AdCallingHelper_ins = new AdCallingHelper();
    public void HideBigBanner() => Debug.Log("Ad: big banner hidden");
}

public class AdsMainManagerController
{
    public static AdsMainManagerController instance = new AdsMainManagerController();
    public static event EventHandler videocomplete;

    public void Load_Banner_Ad() => Debug.Log("Ad: banner");
    public void removeall_rewardevent() => videocomplete = null;

    public void loadReward_VideoAd()
    {
        Debug.Log("Ad: rewarded video watched");
        videocomplete?.Invoke(this, EventArgs.Empty);
    }
}

public class AdsManagerMainMenu
{
    public static AdsManagerMainMenu instance = new AdsManagerMainMenu();
    public void request_smart_banner() => Debug.Log("Ad: smart banner");
}

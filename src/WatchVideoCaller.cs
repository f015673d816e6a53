/*
 * Plays a rewarded video, and when the ads manager raises videocomplete, adds 100 to the coin
 * total saved in PlayerPrefs and shows the new total.
 */
using UnityEngine;
using UnityEngine.UI;

public class WatchVideoCaller : MonoBehaviour
{
    public Text cointext;
    private int rewardamount;

    void Start()
    {
    }

    public void showvideo()
    {
        AdsMainManagerController.instance.removeall_rewardevent();
        AdsMainManagerController.videocomplete += increasetext;
        AdsMainManagerController.instance.loadReward_VideoAd();
    }
    void increasetext(object sender, System.EventArgs e)
    {
        // The saved value wins, and the field is only the default when the key is missing, so a
        // saved 250 becomes 350.
        rewardamount = PlayerPrefs.GetInt("CoinValue", rewardamount);
        rewardamount = rewardamount+ 100;
        PlayerPrefs.SetInt("CoinValue",rewardamount);
        cointext.text = rewardamount.ToString();
    }
}

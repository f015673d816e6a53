/*
 * Runs the main menu. Button callbacks open links, load level selection, quit, show or hide panels
 * and call ad helpers. Update uses four flags to decide what Escape does: it opens the exit panel
 * when no flag is set, or clears the one flag that is set. Every branch except the level-selection
 * one also hides the matching panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{
    public GameObject settingsPanel;
    public GameObject exitPanel;
    public GameObject privacyPolicyPanel;
    public GameObject WatchVideo;
    public GameObject UnlockAllButton;
    private bool isExit;
    private bool isPrivacyPolicy;
    private bool isLevelSelection;
    private bool isSettingsPanel;
    public void Awake()
    {
      

    }
    // Start is called before the first frame update
    void Start()
    {

        // The menu starts with no panel counted as open, so the first Escape opens the exit panel.
        isExit = false;
        isSettingsPanel = false;
        isLevelSelection = false;
        isSettingsPanel = false;

    }

    // Update is called once per frame
    void Update()
    {
        // Every branch tests all four flags, so no branch runs when more than one flag is true.
        if (Input.GetKeyDown(KeyCode.Escape) && isLevelSelection == true && isExit == false && isSettingsPanel == false && isPrivacyPolicy == false)
        {
            isLevelSelection = false;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && isLevelSelection == false && isExit == true && isSettingsPanel == false && isPrivacyPolicy == false)
        {
            isExit = false;
            exitPanel.SetActive(false);

        }
        else if (Input.GetKeyDown(KeyCode.Escape) && isLevelSelection == false && isExit == false && isSettingsPanel == false && isPrivacyPolicy == false)
        {
            // With no panel flagged, Escape opens the exit panel, and a second Escape reaches the
            // branch above and closes it.
            isExit = true;
            exitPanel.SetActive(true);
        }
         else if(Input.GetKeyDown(KeyCode.Escape) && isLevelSelection == false && isExit == false && isSettingsPanel == true && isPrivacyPolicy == false)
        {
            isSettingsPanel = false;
            settingsPanel.SetActive(false);
        }
       else if (Input.GetKeyDown(KeyCode.Escape) && isLevelSelection == false && isExit == false && isSettingsPanel == false && isPrivacyPolicy == true)
        {
            isPrivacyPolicy = false;
            privacyPolicyPanel.SetActive(false);
        }
        
    }

    // MainMenu MethodsOfButtons
    public void MoreApps()
    {
        AGameUtils.moreAppsLink();
    }

    public void RateUs()
    {
        AGameUtils.rateUsLink();
    }
    public void PrivacyPolicy()
    {
        // Only sets the flag so that Escape will hide privacyPolicyPanel. This method does not
        // show the panel.
        isPrivacyPolicy=true;
    }

    public void Play()
    {
        SceneManager.LoadScene("LevelSelection");
    }
   
    public void YesExit()
    {
        Application.Quit();
    }
    public void RewardedVideo()
    {

    }
    public void shop()
    {
        // Opens the WatchVideo panel; No hides it again.
        WatchVideo.SetActive(true);      
    }

    public void No()
    {
        WatchVideo.SetActive(false);
    }
    /// <summary>
    /// Flips any object's active state. The flags are not updated, so Escape does not track panels
    /// opened this way.
    /// </summary>
    public void EnableMenu( GameObject menu)
    {
       if(menu.activeSelf== true)
        {
            menu.SetActive(false);
            print("false");
        }
       else
        {
            menu.SetActive(true);
          
        }
       
    }

    public void noo()
    {
        // Hides the big banner, then loads a regular banner in its place.
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        AdsMainManagerController.instance.Load_Banner_Ad();
    }
    public void exitpanel()
    {
        // Requests an ad using the placement key "exit".
        AdCalling.showAd("exit");
    }

    public void Unlock_All()
    {
      
    }
}

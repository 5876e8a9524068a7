/*
 * Loads and shows Google Mobile Ads banner, interstitial and rewarded video ads from a Unity
 * component, and pays out a reward when a rewarded video completes. OnEnable creates the banner at
 * once and schedules the interstitial and video requests 0.5 and 1.0 seconds later. OnDisable
 * destroys the banner and interstitial and unhooks the video handlers. Banner and interstitial
 * code returns early when the "IsRemoveAds" preference is 1, but the rewarded video path does not
 * check it. The reward handler picks its payout from the static PlayerPref.RewardedBonusType,
 * saves totals through PlayerPrefs and refreshes UI through the sibling components MM_manager,
 * ExtraItemADs and GP_manager.
 */
using GoogleMobileAds.Api;
using System.Security;
using UnityEngine;
using UnityEngine.UI;

public class Adss : MonoBehaviour
{
    /// <summary>
    /// The ad unit ids are hidden from the Inspector, and each request method reassigns its id
    /// before use, so a value set on these fields earlier is replaced.
    /// </summary>
    [HideInInspector]
    public string BannerAdsId = "YOUR_BANNER_AD_UNIT_ID";

    [HideInInspector]
    public string InterstialAdsId = "YOUR_INTERSTITIAL_AD_UNIT_ID";


    [HideInInspector]
    public string vedioAdsId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";


    /// <summary>
    /// The reward handler looks up children named "RewardText", "grenade", "armor", "medal" and
    /// "cash" by name. Renaming one makes Find return null, and the following call then throws.
    /// </summary>
    public GameObject RewardAds;

    /// <summary>
    /// Only the four menu rewards activate this panel. The play-mode rewards leave it untouched.
    /// </summary>
    public GameObject RewardAds_panal;
    

    /// <summary>
    /// These stay null when ads are removed, because the request methods return before creating
    /// them.
    /// </summary>
    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// This holds a reference to the plugin's shared singleton rather than an instance owned by
    /// this component.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;

    void OnEnable()
    {
        RequestBanner();
        // Invoke calls these methods by their string names, so renaming either method makes the
        // delayed call silently do nothing.
        Invoke("RequestInterstitialAd", 0.5f);
                Invoke("RequestRewardBasedVideo", 1.0f);

    }

    /// <summary>
    /// The video singleton itself is not destroyed. Only this component's handlers are removed, so
    /// the shared object stops calling into a disabled component.
    /// </summary>
    void OnDisable()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        if (this.rewardBasedVideo != null)
        {
            this.rewardBasedVideo.OnAdLoaded -= this.HandleOnAdLoaded;
            this.rewardBasedVideo.OnAdOpening -= this.HandleOnAdOpening;
            this.rewardBasedVideo.OnAdClosed -= this.HandleOnAdClose;
            this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleOnFailedtoload;
            this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        }
    }

    private void RequestBanner()
    {
        
        // GetInt returns 0 for a missing key, so ads load unless the key is exactly 1.
        if (PlayerPrefs.GetInt("IsRemoveAds") == 1)
        {

            return;
        }
        BannerAdsId = "YOUR_BANNER_AD_UNIT_ID";
        
        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(BannerAdsId, AdSize.Banner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        // The banner loads hidden and appears only when show_BannerAds is called.
        hide_BannerAds();
    }
    /// <summary>
    /// Both toggles use bannerView, which exists only if RequestBanner passed the same
    /// "IsRemoveAds" check.
    /// </summary>
    public void show_BannerAds()
    {
        if (PlayerPrefs.GetInt("IsRemoveAds") == 1)
        {
            return;
        }
        bannerView.Show();
    }

    public void hide_BannerAds()
    {
        if (PlayerPrefs.GetInt("IsRemoveAds") == 1)
        {
            return;
        }
        bannerView.Hide();
    }

    /// <summary>
    /// This runs half a second after enable, and again after each interstitial is shown.
    /// </summary>
    private void RequestInterstitialAd()
    {
        if (PlayerPrefs.GetInt("IsRemoveAds") == 1)
        {

            return;
        }
        InterstialAdsId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        // Create an interstitial.
        interstitial = new InterstitialAd(InterstialAdsId);
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
        
    }

    public void showInterstitial()
    {
        if (PlayerPrefs.GetInt("IsRemoveAds") == 1)
        {
            return;
        }
        // If the ad is not loaded yet, nothing is shown and no new request is made; the pending
        // load continues.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // After showing, the used ad is destroyed and a new one is requested, so the next call
            // has a fresh ad to show.
            interstitial.Destroy();
            RequestInterstitialAd();
        }
    }

    /// <summary>
    /// This runs on every enable and on every ShowVedioAds call. Removing each handler before
    /// adding it keeps exactly one subscription per event, however many times it runs.
    /// </summary>
    void RequestRewardBasedVideo()
    {
        vedioAdsId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        AdRequest request = new AdRequest.Builder().Build();
        this.rewardBasedVideo.LoadAd(request, vedioAdsId);
        // Called when an ad request has successfully loaded.
        this.rewardBasedVideo.OnAdLoaded -= this.HandleOnAdLoaded;
        this.rewardBasedVideo.OnAdLoaded += this.HandleOnAdLoaded;
        // Called when an ad is shown.
        this.rewardBasedVideo.OnAdOpening -= this.HandleOnAdOpening;
        this.rewardBasedVideo.OnAdOpening += this.HandleOnAdOpening;
        // Called when the ad is closed.
        this.rewardBasedVideo.OnAdClosed -= this.HandleOnAdClose;
        this.rewardBasedVideo.OnAdClosed += this.HandleOnAdClose;
        // Called when an ad request failed to load.
        this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleOnFailedtoload;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleOnFailedtoload;
        // Called when the user should be rewarded for watching a video.
        this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
    }

    public void ShowVedioAds()
    {
        // When the game is over, this returns before both the show and the reload.
        if (PlayerPref.IsGameOver)
        {
            return;
        }
        // Showing the rewarded video ad.
        if (this.rewardBasedVideo != null)
        {
            this.rewardBasedVideo.Show();
        }
        // A new video load starts right after each Show call, whether or not a video was shown.
        RequestRewardBasedVideo();
    }

    public void HandleOnFailedtoload(object sender, System.EventArgs args)
    {      
    }
    public void HandleOnAdLoaded(object sender, System.EventArgs args)
    {
       
    }
    public void HandleOnAdOpening(object sender, System.EventArgs args)
    {
        print("OnAdLoaded event received.");
    }
    public void HandleOnAdClose(object sender, System.EventArgs args)
    {
    }
	/// <summary>
	/// The reward amount in args is ignored; each case applies its own fixed increment.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        print("Reward bonus  out=   " + PlayerPref.RewardedBonusType);
        // Each menu case activates the panel, sets the text and shows only the matching icon. It
        // then adds a fixed amount, saves it and calls ResetDoler. For example, with Cash at 100
        // the total becomes 115 and is saved under "TotalDoller".
        switch (PlayerPref.RewardedBonusType)
        {
            case "Cash":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Cash + 15";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);

                PlayerPref.TotalDoller = PlayerPref.TotalDoller + 15;
		        PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                gameObject.GetComponent<MM_manager>().ResetDoler();

                break;

            case "Medal":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Medal + 3";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(true);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);

                PlayerPref.TotalMedal = PlayerPref.TotalMedal + 3;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                // The Medal, Grenade and Armor cases also call ResetDoler, the same refresh the
                // Cash case uses.
                gameObject.GetComponent<MM_manager>().ResetDoler();

                break;
            case "Grenade":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Grenade + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);

                PlayerPref.TotalGrenade = PlayerPref.TotalGrenade + 1;
                // Grenades are stored under the key "TotalGarnade". Reading "TotalGrenade" would
                // hit a different, empty key.
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                gameObject.GetComponent<MM_manager>().ResetDoler();

                break;
            case "Armor":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Armor + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(true);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalArmor = PlayerPref.TotalArmor + 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                gameObject.GetComponent<MM_manager>().ResetDoler();
                break;
            // The play-mode cases skip the reward panel. They delegate to ExtraItemADs, or update
            // the in-game counters on GP_manager directly.
            case "Playmode_Health":
                gameObject.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();
                break;
            case "Playmode_Bullet":
                gameObject.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
                break;
            case "Playmode_Grenade":
                print("Reward bonus  in1=   " + PlayerPref.RewardedBonusType);
                // The Playmode_Grenade case raises and saves the grenade total before
                // FreeGrenade_in runs and the text is refreshed, so the label shows the new count.
                PlayerPref.TotalGrenade++;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                gameObject.GetComponent<ExtraItemADs>().FreeGrenade_in();
                gameObject.GetComponent<GP_manager>().GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
                print("Reward bonus  in2=   " + PlayerPref.RewardedBonusType);
                break;
            case "Playmode_Armor":
                PlayerPref.TotalArmor++;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                gameObject.GetComponent<GP_manager>().GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString();
                gameObject.GetComponent<GP_manager>().ArmorAdsShow();
                break;
            // IF value don't specifiy play mode ads.
            case "":
                break;
        }



    }

}

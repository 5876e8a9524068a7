/*
 * Tests drive the Adss component on the shared scene from Program.BuildScene and check three
 * things: the console lines the ad classes write, the PlayerPrefs values, and the totals shown in
 * the Text objects. xUnit makes a new AdssTests for each test, so the constructor resets the
 * shared state before every test. Console output is captured by redirecting it to a StringWriter.
 * Shown reads the captured lines and clears them, so each test can drop earlier lines and then
 * check only what its own calls wrote.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One scene for all tests, as the rewarded video is one instance that keeps its handlers; each
// test starts from the ads object enabled again, with no purchase and no game over.
public class AdssTests
{
    /// <summary>
    /// Each ad class writes its kind, its ad unit id and then a verb, so a prefix plus "shown"
    /// matches one whole line.
    /// </summary>
    private const string Banner = "Banner YOUR_BANNER_AD_UNIT_ID ";
    private const string Interstitial = "Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID ";
    private const string Video = "Rewarded video YOUR_REWARDED_VIDEO_AD_UNIT_ID ";

    /// <summary>
    /// Built once for the class; its first enabling writes to whatever Console.Out is then, before
    /// any constructor redirects it.
    /// </summary>
    private static readonly GameObject Ads = Program.BuildScene();
    private readonly Adss adss = Ads.GetComponent<Adss>();
    private readonly StringWriter screen = new StringWriter();

    public AdssTests()
    {
        // Clears the purchase that ThePurchaseStopsBannerAndInterstitialButNotTheVideo sets, so it
        // does not carry into later tests.
        PlayerPrefs.SetInt("IsRemoveAds", 0);
        PlayerPref.IsGameOver = false;
        // Starts hidden so a reward test sees the panel opened only by its own video.
        adss.RewardAds_panal.SetActive(false);
        // Redirected before Enable, so the lines written on enabling are captured for
        // EnablingLoadsTheBannerHiddenTheInterstitialAndTheVideo.
        Console.SetOut(screen);
        Enable();
    }

    private void Enable()
    {
        // SetActive sends messages only when the value changes, so the object is switched off
        // first; that sends OnDisable, and switching it on again sends OnEnable.
        Ads.SetActive(false);
        Ads.SetActive(true);
    }

    private string[] Shown()
    {
        // RemoveEmptyEntries drops the empty entry that follows the final newline.
        string[] shown = screen.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        screen.GetStringBuilder().Clear();
        return shown;
    }

    private void Watch(string bonus)
    {
        PlayerPref.RewardedBonusType = bonus;
        adss.ShowVedioAds();
    }

    [Fact]
    public void EnablingLoadsTheBannerHiddenTheInterstitialAndTheVideo()
    {
        Assert.Equal(new[] { Banner + "destroyed", Interstitial + "destroyed", Banner + "loaded", Banner + "hidden", Interstitial + "loaded", Video + "loaded" }, Shown());
    }

    [Fact]
    public void BannerButtonsShowAndHideTheBanner()
    {
        // Discards the lines from enabling, so only the button presses are compared.
        Shown();
        adss.show_BannerAds();
        adss.hide_BannerAds();
        Assert.Equal(new[] { Banner + "shown", Banner + "hidden" }, Shown());
    }

    [Fact]
    public void ShowInterstitialShowsItAndLoadsTheNext()
    {
        Shown();
        adss.showInterstitial();
        Assert.Equal(new[] { Interstitial + "shown", Interstitial + "destroyed", Interstitial + "loaded" }, Shown());
    }

    [Fact]
    public void ShowVedioAdsShowsTheVideoAndLoadsTheNextButNotAtGameOver()
    {
        Shown();
        adss.ShowVedioAds();
        string[] shown = Shown();
        // Only the first and last lines are checked; the lines between them are left open.
        Assert.Equal(Video + "shown", shown.First());
        Assert.Equal(Video + "loaded", shown.Last());

        PlayerPref.IsGameOver = true;
        adss.ShowVedioAds();
        Assert.Empty(Shown());
    }

    [Fact]
    public void ThePurchaseStopsBannerAndInterstitialButNotTheVideo()
    {
        // Set before Enable, so OnEnable runs with the purchase already made.
        PlayerPrefs.SetInt("IsRemoveAds", 1);
        Shown();
        Enable();
        adss.show_BannerAds();
        adss.hide_BannerAds();
        adss.showInterstitial();
        Assert.Equal(new[] { Banner + "destroyed", Interstitial + "destroyed", Video + "loaded" }, Shown());

        adss.ShowVedioAds();
        Assert.Contains(Video + "shown", Shown());
    }

    [Theory]
    [InlineData("Cash", "Cash + 15", "cash", "TotalDoller", 115)]
    [InlineData("Medal", "Medal + 3", "medal", "TotalMedal", 103)]
    [InlineData("Grenade", "Grenade + 1", "grenade", "TotalGarnade", 101)]
    [InlineData("Armor", "Armor + 1", "armor", "TotalArmor", 101)]
    public void MenuRewardOpensThePanelWithItsIconAndAddsToItsTotal(string bonus, string text, string icon, string key, int total)
    {
        // All totals start at 100, so the single rise shows, for example Cash to 115, a gain of
        // 15.
        PlayerPref.TotalDoller = PlayerPref.TotalMedal = PlayerPref.TotalGrenade = PlayerPref.TotalArmor = 100;
        Watch(bonus);
        Transform reward = adss.RewardAds.transform;
        Assert.True(adss.RewardAds_panal.activeSelf);
        Assert.Equal(text, reward.Find("RewardText").GetComponent<Text>().text);
        // Exactly one icon must be active.
        Assert.Equal(new[] { icon }, Program.RewardIcons.Where(name => reward.Find(name).gameObject.activeSelf));
        Assert.Equal(total, PlayerPrefs.GetInt(key));
        MM_manager menu = Ads.GetComponent<MM_manager>();
        // Sorted, so the check holds whichever text box shows the changed total.
        Assert.Equal(new[] { "100", "100", "100", total.ToString() },
            new[] { menu.TxtDoller.text, menu.TxtMedal.text, menu.TxtGarnade.text, menu.TxtArmor.text }.OrderBy(shown => shown));
    }

    [Theory]
    [InlineData("")]
    [InlineData("Unlisted")]
    public void AnEmptyOrUnlistedBonusGrantsNothing(string bonus)
    {
        // A value of 7 everywhere makes any grant show as a changed total.
        PlayerPref.TotalDoller = PlayerPref.TotalMedal = PlayerPref.TotalGrenade = PlayerPref.TotalArmor = 7;
        Watch(bonus);
        Assert.False(adss.RewardAds_panal.activeSelf);
        Assert.Equal(new[] { 7, 7, 7, 7 }, new[] { PlayerPref.TotalDoller, PlayerPref.TotalMedal, PlayerPref.TotalGrenade, PlayerPref.TotalArmor });
    }

    [Fact]
    public void PlayRewardsFillHealthAndBulletsAndAddAGrenadeAndArmour()
    {
        // A second scene is built and then disabled at once, which sends OnDisable to its
        // components; the rest of the test uses the shared Ads.
        Program.BuildScene().SetActive(false);
        ExtraItemADs extra = Ads.GetComponent<ExtraItemADs>();
        GP_manager play = Ads.GetComponent<GP_manager>();
        // Set below the full values of 100 and 30, so the fill can be seen.
        extra.Health = 20;
        extra.Bullets = 3;
        extra.FreeGrenade.SetActive(true);
        play.Armor.SetActive(false);
        PlayerPref.TotalGrenade = 2;
        PlayerPref.TotalArmor = 5;

        Watch("Playmode_Health");
        Assert.Equal(100, extra.Health);
        Watch("Playmode_Bullet");
        Assert.Equal(30, extra.Bullets);
        // The grenade total goes from 2 to 3, and the play screen text then reads "3".
        Watch("Playmode_Grenade");
        Assert.Equal(3, PlayerPrefs.GetInt("TotalGarnade"));
        Assert.Equal("3", play.GPMain.TxtGarnade.text);
        Assert.False(extra.FreeGrenade.activeSelf);
        Watch("Playmode_Armor");
        Assert.Equal(6, PlayerPrefs.GetInt("TotalArmor"));
        Assert.Equal("6", play.GPMain.TxtArmor.text);
        Assert.True(play.Armor.activeSelf);
        // None of the play rewards opens the reward panel.
        Assert.False(adss.RewardAds_panal.activeSelf);
    }
}

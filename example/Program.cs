// The start: does the engine's part and no more. It builds what the scene holds and enables it,
// which runs Adss.OnEnable, then presses the game's buttons as a player would and prints what the
// screen shows after each rewarded video, one for each bonus type given on the command line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Names of the children of RewardAds, one per icon; Main and the tests find them by name and
    /// list the active ones in this order.
    /// </summary>
    public static readonly string[] RewardIcons = { "grenade", "armor", "medal", "cash" };

    /// <summary>
    /// Every component sits on one "ads" object, which stays inactive while the components are
    /// wired and is enabled once at the end.
    /// </summary>
    public static GameObject BuildScene()
    {
        GameObject ads = new GameObject("ads");
        // While the object is inactive, AddComponent sends no OnEnable, so Adss.OnEnable cannot
        // run before its fields are set.
        ads.SetActive(false);
        Adss adss = ads.AddComponent<Adss>();
        MM_manager menu = ads.AddComponent<MM_manager>();
        menu.TxtDoller = NewText("TxtDoller");
        menu.TxtMedal = NewText("TxtMedal");
        menu.TxtGarnade = NewText("TxtGarnade");
        menu.TxtArmor = NewText("TxtArmor");
        GP_manager play = ads.AddComponent<GP_manager>();
        play.GPMain = new GameObject("GPMain").AddComponent<GP_main>();
        play.GPMain.TxtGarnade = NewText("TxtGarnade");
        play.GPMain.TxtArmor = NewText("TxtArmor");
        play.Armor = new GameObject("Armor");
        // Starts hidden, so wearing armour shows as a change.
        play.Armor.SetActive(false);
        ads.AddComponent<ExtraItemADs>().FreeGrenade = new GameObject("FreeGrenade");

        adss.RewardAds_panal = new GameObject("RewardAds_panal");
        adss.RewardAds_panal.SetActive(false);
        adss.RewardAds = Child("RewardAds", adss.RewardAds_panal);
        // Find searches only direct children, so the Text sits one level below RewardAds.
        Child("RewardText", adss.RewardAds).AddComponent<Text>();
        foreach (string icon in RewardIcons)
        {
            Child(icon, adss.RewardAds);
        }

        // The value changes from false to true, so each component on "ads" gets OnEnable in the
        // order it was added.
        ads.SetActive(true);
        return ads;
    }

    private static Text NewText(string name) => new GameObject(name).AddComponent<Text>();

    private static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        // SetParent appends to the parent's list of children; Find returns the first child with a
        // matching name.
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// Each argument is one bonus type; with no arguments, only the banner and interstitial presses
    /// run.
    /// </summary>
    public static void Main(string[] args)
    {
        GameObject ads = BuildScene();
        Adss adss = ads.GetComponent<Adss>();
        MM_manager menu = ads.GetComponent<MM_manager>();
        GP_manager play = ads.GetComponent<GP_manager>();
        ExtraItemADs extra = ads.GetComponent<ExtraItemADs>();
        adss.show_BannerAds();
        adss.hide_BannerAds();
        adss.showInterstitial();
        foreach (string bonus in args)
        {
            // Set before the video, since it names what the next watched video pays.
            PlayerPref.RewardedBonusType = bonus;
            adss.ShowVedioAds();
            Transform reward = adss.RewardAds.transform;
            Console.WriteLine("Reward panel: " + (adss.RewardAds_panal.activeSelf ? "shown" : "hidden")
                + ", text \"" + reward.Find("RewardText").GetComponent<Text>().text + "\", icon "
                + string.Join(" ", RewardIcons.Where(icon => reward.Find(icon).gameObject.activeSelf)));
            Console.WriteLine("Menu: cash " + menu.TxtDoller.text + ", medals " + menu.TxtMedal.text
                + ", grenades " + menu.TxtGarnade.text + ", armour " + menu.TxtArmor.text);
            // Health and Bullets start at 0 and change only with play-mode rewards.
            Console.WriteLine("Play: grenades " + play.GPMain.TxtGarnade.text + ", armour " + play.GPMain.TxtArmor.text
                + ", health " + extra.Health + ", bullets " + extra.Bullets
                + ", armour worn " + play.Armor.activeSelf + ", free grenade offered " + extra.FreeGrenade.activeSelf);
        }
    }
}

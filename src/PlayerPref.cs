// The game's state in memory; what must outlast the game is saved through PlayerPrefs.
public static class PlayerPref
{
    public static bool IsGameOver;

    // The bonus that the next watched rewarded video pays, named by the game's buttons.
    public static string RewardedBonusType = "";

    public static int TotalDoller;
    public static int TotalMedal;
    public static int TotalGrenade;
    public static int TotalArmor;
}

using UnityEngine;

public class GP_manager : MonoBehaviour
{
    public GP_main GPMain;

    // The player's armour, hidden until it is worn.
    public GameObject Armor;

    public void ArmorAdsShow()
    {
        Armor.SetActive(true);
    }
}

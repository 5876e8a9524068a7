using UnityEngine;

// What a rewarded video gives in play.
public class ExtraItemADs : MonoBehaviour
{
    private const int FullHealth = 100;
    private const int FullClip = 30;

    public int Health;
    public int Bullets;

    // The free-grenade offer, hidden once the free grenade has been taken.
    public GameObject FreeGrenade;

    public void HealthAdsByVedioAds()
    {
        Health = FullHealth;
    }

    public void BulletAdsByVedioAds()
    {
        Bullets = FullClip;
    }

    public void FreeGrenade_in()
    {
        FreeGrenade.SetActive(false);
    }
}

using UnityEngine;
using UnityEngine.UI;

public class MM_manager : MonoBehaviour
{
    public Text TxtDoller;
    public Text TxtMedal;
    public Text TxtGarnade;
    public Text TxtArmor;

    // Shows the totals again after a reward has changed one of them.
    public void ResetDoler()
    {
        TxtDoller.text = PlayerPref.TotalDoller.ToString();
        TxtMedal.text = PlayerPref.TotalMedal.ToString();
        TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
        TxtArmor.text = PlayerPref.TotalArmor.ToString();
    }
}

using UnityEngine;
using UnityEngine.UI;

// The play screen's counters.
public class GP_main : MonoBehaviour
{
    public Text TxtGarnade;
    public Text TxtArmor;
}

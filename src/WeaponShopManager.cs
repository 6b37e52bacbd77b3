using UnityEngine;

/// <summary>
/// Script of the weapon shop panel. The shop buttons of MainMenuManager switch it off while a cash,
/// gold or energy shop is open over the panel, and back on when that shop closes.
/// </summary>
public class WeaponShopManager : MonoBehaviour
{
}

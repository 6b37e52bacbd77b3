// Stand-in for the FPS controller asset: its player, weapons and mouse look, fields only. Its events
// in play (a kill, a head shot, damage, death, raising the scope) are the host's part.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100;
    public float maximumHitPoints = 100;
    public PlayerWeapons PlayerWeaponsComponent;
}

public class PlayerWeapons : MonoBehaviour
{
    public int currentWeapon;
}

public class SmoothMouseLook : MonoBehaviour
{
    public float rotationX;
    public float rotationY;
}

/*
 * Two weapon kinds, Pistol as 0 and Rifle as 1.
 */
namespace CoverShooter
{
    public enum WeaponType
    {
        Pistol,
        Rifle
    }
}

/*
 * A MonoBehaviour in CoverShooter with no members of its own.
 */
using UnityEngine;

namespace CoverShooter
{
    public class Gun : MonoBehaviour
    {
    }
}

/*
 * Carries the data of one hit: the impact point, the surface normal, the damage amount and the
 * object that caused it.
 */
using UnityEngine;

namespace CoverShooter
{
    public struct Hit
    {
        public Vector3   Position;
        public Vector3   Normal;
        public float     Damage;
        public GameObject Attacker;

        public Hit(Vector3 position, Vector3 normal, float damage, GameObject attacker)
        {
            Position = position;
            Normal   = normal;
            Damage   = damage;
            Attacker = attacker;
        }
    }
}

/*
 * Pairs a recoil direction with a progress value, which starts at zero for each new impulse.
 */
using System;

using UnityEngine;

namespace CoverShooter
{
    public struct RecoilImpulse
    {
        public Vector3 Direction;
        public float Progress;

        public RecoilImpulse(Vector3 direction)
        {
            Direction = direction;
            Progress = 0.0f;
        }
    }
}

/*
 * When OnHit receives a Hit, spawns a copy of the effect prefab at the impact point, pushed
 * slightly off the surface, and destroys the copy after a delay. If no prefab is set, nothing is
 * spawned.
 */
using UnityEngine;

namespace CoverShooter
{
    public class HitEffect : MonoBehaviour
    {
        [Tooltip("Effect to be instantiated on the point of bullet impact.")]
        public GameObject Effect;
        [Tooltip("Time to wait before destroying an instantiated effect object.")]
        public float DestroyAfter = 5;

        public void OnHit(Hit hit)
        {
            if (Effect == null)
                return;

            GameObject instance        = Instantiate(Effect);
            instance.transform.parent  = null;
            // For example, a hit at z=0 with normal (0,0,1) places the effect at z=0.1.
            instance.transform.position = hit.Position + hit.Normal * 0.1f;   // offset from wall
            instance.SetActive(true);
            Destroy(instance, DestroyAfter);
        }

        private void OnValidate()
        {
            // Keeps the delay from going negative.
            DestroyAfter = Mathf.Max(0, DestroyAfter);
        }
    }
}

// The Eikthyr crossbow's lightning burst: the weapon-side name of the burst that
// StatusEffects.EikthyrCrossbow holds, to which it hands everything on.
using UnityEngine;
using Warfare_StatusEffects.StatusEffects;

namespace Warfare.Weapons.Special
{
    public static class LightningBurstStacking
    {
        public static void UseVFX(GameObject vfx) => EikthyrCrossbow.UseVFX(vfx);

        public static void UseIcon(Sprite icon) => EikthyrCrossbow.UseIcon(icon);

        /// <summary>
        /// The value is the burst's item level: 10, so the burst takes 10% of the target's max
        /// health.
        /// </summary>
        public static void AddToWeapon(GameObject prefab) => EikthyrCrossbow.AddToItem(prefab.name, 10);
    }
}

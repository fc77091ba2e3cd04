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
        /// The value is the burst's item level, which its damage line multiplies by zero, so 1
        /// serves.
        /// </summary>
        public static void AddToWeapon(GameObject prefab) => EikthyrCrossbow.AddToItem(prefab.name, 1);
    }
}

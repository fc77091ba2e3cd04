/*
 * Raises damage from the local player's listed weapons against characters at a quarter of their
 * max health or less, with no status effect involved.
 */
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    public static class Executioner
    {
        private static readonly Dictionary<string, int> Targets = new();
        private static GameObject VFX;

        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    float maxHealth = __instance.GetMaxHealth();
                    float currentHealth = __instance.GetHealth();
                    // For a 500-health target at 100 health the ratio is 0.2, so a weapon value of
                    // 30 multiplies the hit by 1.3.
                    if (currentHealth / maxHealth <= 0.25f)
                        hit.ApplyModifier(1 + value / 100f);
                }
            }
        }
    }
}

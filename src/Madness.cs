using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;
using static Warfare_StatusEffects.StatusEffects.Madness;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Listed weapons scale the local player's hits while little durability is left. No status
    /// effect is involved.
    /// </summary>
    public static class Madness
    {
        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        private static GameObject VFX;

        private static readonly Dictionary<string, int> Targets = new();
        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out var prefab) && Targets.TryGetValue(prefab, out var value))
                {
                    float CurrentDurability = Player.m_localPlayer.m_currentAttack.m_weapon.m_durability;
                    float MaxDurability = Player.m_localPlayer.m_currentAttack.m_weapon.m_shared.m_maxDurability;
                    // This is the share of durability left: 25 of 100 gives 0.25. A max of zero
                    // gives infinity or NaN, and neither passes the check below.
                    float durabilityLeft = CurrentDurability / MaxDurability;
                    if (durabilityLeft <= 0.30)
                    {
                        // A value of 20 scales the hit by 1.2. The float division keeps 15 as
                        // 1.15.
                        hit.ApplyModifier(1 + value / 100.0f);
                    }
                }
            }
        }
    }
}

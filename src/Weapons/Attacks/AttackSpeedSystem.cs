// The mod's attack speeds: per weapon, a factor for the animation of its main attacks and one for
// its secondary attacks.
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;
using Warfare_StatusEffects;

namespace Warfare.Weapons.Attacks
{
    public static class AttackSpeedSystem
    {
        /// <summary>
        /// Factors by weapon prefab name.
        /// </summary>
        private static readonly Dictionary<string, float> MainAttacks = new();
        private static readonly Dictionary<string, float> SecondaryAttacks = new();

        public static void RegisterMainAttacks(GameObject prefab, float factor) => MainAttacks[prefab.name] = factor;

        public static void RegisterSecondaryAttacks(GameObject prefab, float factor) => SecondaryAttacks[prefab.name] = factor;

        [HarmonyPatch(typeof(Player), nameof(Player.StartAttack))]
        private static class Player_StartAttack_Patch
        {
            /// <summary>
            /// Each attack the local player starts sets the animation speed, so a weapon without a
            /// factor runs at normal speed again.
            /// </summary>
            private static void Postfix(Player __instance, bool __result)
            {
                if (!__result || __instance != Player.m_localPlayer || !__instance.m_animator) return;
                Dictionary<string, float> factors = __instance.m_currentAttackIsSecondary ? SecondaryAttacks : MainAttacks;
                __instance.m_animator.speed = WarfareUtils.TryGetAttackWeapon(out string weaponName) && factors.TryGetValue(weaponName, out float factor) ? factor : 1f;
            }
        }
    }
}

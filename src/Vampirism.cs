// Status effect Vampirism: hits with listed weapons heal the attacking local player by a share
// of the damage dealt.
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Life steal for the attacker: each hit with a listed weapon heals the listed value in
    /// percent of the hit's total damage.
    /// </summary>
    public static class Vampirism
    {
        /// <summary>
        /// Weapon prefab name to the heal percent. AddToItem uses Add, so a prefab listed twice
        /// throws ArgumentException.
        /// </summary>
        private static readonly Dictionary<string, int> Targets = new();
        /// <summary>
        /// Read at creation in OnEnable, so UseVFX must come before AddSE.
        /// </summary>
        private static GameObject VFX;
        /// <summary>
        /// Also read in OnEnable, so UseIcon must be called before the effect is created, or it has
        /// no icon.
        /// </summary>
        private static Sprite Icon;
        public static void UseVFX(GameObject vfx)
        {
            // Routes the VFX's sounds to the game's mixer before the prefab is kept.
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void UseIcon(Sprite icon) => Icon = icon;

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            /// <summary>
            /// The effect goes on the local player who made the hit, not on the target. Example:
            /// 6 on a hit of 50 heals 3.
            /// </summary>
            private static void Prefix(Character __instance, ref HitData hit)
            {
                // Targets with an invalid network view are skipped.
                if (!__instance.m_nview.IsValid()) return;
                // Only the local player's hits heal; hits with no attacker, such as bleed ticks,
                // do not.
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                // The weapon of the local player's current attack must be listed.
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    // Added before the heal, with true so each hit renews its lifetime.
                    Player.m_localPlayer.m_seman.AddStatusEffect("Warfare_Vampirism".GetStableHashCode(), true, value);
                    // As a prefix this reads the hit's total damage before Character.Damage runs.
                    Player.m_localPlayer.Heal(hit.GetTotalDamage() * value / 100f);
                }
            }
        }

        /// <summary>
        /// The effect only carries an icon and a start VFX for 3 s; the healing itself happens in
        /// the prefix, so it has no SetLevel.
        /// </summary>
        public class SE_Warfare_Vampirism : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Vampirism";
                m_tooltip = "Vampirism";
                m_name = "Vampirism";
                m_ttl = 3f;

                // The icon stored by UseIcon at creation time.
                m_icon = Icon;

                // One start effect attached to the player, showing the stored VFX.
                m_startEffects = new EffectList
                {
                    m_effectPrefabs = new[]
                    {
                        new EffectList.EffectData
                        {
                            m_attach = true,
                            m_enabled = true,
                            m_inheritParentRotation = true,
                            m_inheritParentScale = true,
                            m_prefab = VFX,
                            m_randomRotation = false,
                            m_scale = true
                        }
                    }
                };
            }
        }

        /// <summary>
        /// After the database wakes, the effect is added.
        /// </summary>
        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
        public static class ObjectDBAwake
        {
            public static void Postfix(ObjectDB __instance)
            {
                AddSE(__instance);
            }
        }

        /// <summary>
        /// After another database is copied in, it is added if missing.
        /// </summary>
        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.CopyOtherDB))]
        public static class ObjectDBCopyOtherDB
        {
            public static void Postfix(ObjectDB __instance)
            {
                AddSE(__instance);
            }
        }

        private static void AddSE(ObjectDB odb)
        {
            // Waits for the global database with items and Amber; until then nothing is added.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            // Added only when odb has no effect with this name.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Vampirism"))
            {
                // Creation runs OnEnable, which sets the name, the icon and the VFX.
                var val = ScriptableObject.CreateInstance<SE_Warfare_Vampirism>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}

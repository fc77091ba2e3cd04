using UnityEngine;
using System.Collections.Generic;
using HarmonyLib;
using static Warfare_StatusEffects.StatusEffects.PiercingGreatbowMistlands;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Four hits from listed weapons within 10 s deal a flat 60 pierce to the target, spawn the VFX
    /// there, and clear the count.
    /// </summary>
    public static class PiercingGreatbowMistlands
    {
        public static void UseVFX(GameObject vfx)
        {
            VFX = vfx;
        }
        public static void UseIcon(Sprite icon)
        {
            Icon = icon;
        }

        /// <summary>
        /// Dictionary.Add throws if the prefab is already listed.
        /// </summary>
        public static void AddToItem(string prefab, int value)
        {
            Targets.Add(prefab, value);
        }

        private static GameObject VFX;
        private static Sprite Icon;

        private static readonly Dictionary<string, int> Targets = new();



        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (!__instance.m_nview.IsValid()) 
                {
                    return;
                }
                if (hit.GetAttacker() != Player.m_localPlayer) 
                {
                    return;
                }
                if (WarfareUtils.TryGetAttackWeapon(out var prefab) && Targets.TryGetValue(prefab, out var value))
                {
                    __instance.m_seman.AddStatusEffect("Warfare_PiercingGreatbowMistlands".GetStableHashCode(), true, value);
                }
            }
        }

        public class Warfare_PiercingGreatbowMistlands : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_PiercingGreatbowMistlands";
                m_tooltip = "PiercingGreatbowMistlands";
                m_name = "PiercingGreatbowMistlands";
                m_ttl = 10f;
                m_icon = Icon;
            }
            public int stack;

            public override void SetLevel(int itemLevel, float skillLevel)
            {
                stack++;
                // Calls one to three only count. The fourth triggers the burst.
                if (stack >= 4)
                {
                    // The amount is fixed. The weapon's listed value does not change it.
                    int value = 60;

                    var hit = new HitData();
                    hit.m_damage.m_pierce = value;
                    hit.m_point = m_character.transform.position;
                    m_character.Damage(hit);

                    // VFX stays unset until UseVFX is called, so the burst still lands without
                    // visuals.
                    if (VFX)
                    {
                        // Spawned at the target's position but not attached, so it does not follow
                        // the target.
                        UnityEngine.Object.Instantiate(VFX, m_character.transform.position, m_character.transform.rotation);
                    }

                    // Removing the mark lets the next hit start a new count.
                    m_character.m_seman.RemoveStatusEffect(this, true);
                }
            }
        }

        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
        public static class ObjectDBAwake
        {
            public static void Postfix(ObjectDB __instance)
            {
                AddSE(__instance);
            }
        }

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
            if (ObjectDB.instance == null || ObjectDB.instance.m_items.Count == 0)
            {
                return;
            }
            if (ObjectDB.instance.GetItemPrefab("Amber") == null)
            {
                return;
            }
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_PiercingGreatbowMistlands"))
            {
                var s = ScriptableObject.CreateInstance<Warfare_PiercingGreatbowMistlands>();
                odb.m_StatusEffects.Add(s);
            }
        }
    }
}

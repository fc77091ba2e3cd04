using System.Collections.Generic;
using UnityEngine;
using HarmonyLib;
using static Warfare_StatusEffects.StatusEffects.Impale;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Secondary attacks with listed weapons put a 10 s effect on the target. It deals pierce
    /// damage each second, scaled by the target's max health.
    /// </summary>
    public static class Impale
    {
        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }
        public static void UseIcon(Sprite icon) => Icon = icon;

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        private static GameObject VFX;
        private static Sprite Icon;

        private static readonly Dictionary<string, int> Targets = new();



        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (!__instance.m_nview.IsValid()) return;
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                // Primary attacks never apply this effect, even with a listed weapon.
                if (WarfareUtils.TryGetAttackWeapon(out var prefab) && Targets.TryGetValue(prefab, out var value) && Player.m_localPlayer.m_currentAttackIsSecondary)
                {
                    __instance.m_seman.AddStatusEffect("Warfare_Impale".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Impale : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Impale";
                m_tooltip = "Impale";
                m_name = "Impale";
                m_ttl = 10f;

                m_icon = Icon;

                m_startEffects = new EffectList()
                {
                    m_effectPrefabs = new[]
                    {
                        new EffectList.EffectData()
                        {
                            m_attach = true,
                            m_enabled = true,
                            m_inheritParentRotation = true,
                            m_inheritParentScale = true,
                            m_prefab = VFX,
                            m_randomRotation = false,
                            m_scale = true,
                        },
                    },
                };
            }
            public float counter;
            public int percentage;
            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // A later hit replaces the percentage rather than adding to it.
                percentage = itemLevel;
            }
            public override void UpdateStatusEffect(float dt)
            {
                base.UpdateStatusEffect(dt);

                counter += dt;
                if (counter >= 1)
                {
                    // Resetting to zero drops any time past the second, so at most one tick fires
                    // per update.
                    counter = 0;

                    // Each point is 0.25% of max health per tick. Worked example: 1000 max health
                    // at 4 gives 10 pierce.
                    float value = m_character.GetMaxHealth() * percentage * 0.0025f;

                    var hit = new HitData();
                    // Only pierce is set, and no attacker is assigned to this hit.
                    hit.m_damage.m_pierce = value;
                    hit.m_point = m_character.transform.position;
                    m_character.Damage(hit);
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
                return;

            if (ObjectDB.instance.GetItemPrefab("Amber") == null)
                return;

            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Impale"))
            {
                var s = ScriptableObject.CreateInstance<SE_Warfare_Impale>();
                odb.m_StatusEffects.Add(s);
            }
        }
    }
}

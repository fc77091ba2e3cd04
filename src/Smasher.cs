/*
 * Makes characters weak to blunt damage after the local player hits them repeatedly with listed
 * weapons. Each qualifying hit adds the counting effect to the victim, with the weapon's value as
 * its level. From the sixth SetLevel call, the counter adds the shredding effect and shortens its
 * own lifetime. The shredding effect sets the blunt modifier to Weak and then shortens its own
 * lifetime too. The ObjectDB patches register both effects by name, and UseIcon and UseVFX must
 * run first because OnEnable copies them.
 */
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;
namespace Warfare_StatusEffects.StatusEffects;
public static class Smasher
{
	private static GameObject VFX = null!;
	private static Sprite Icon = null!;
	private static readonly Dictionary<string, int> Targets = new();
	public static void UseVFX(GameObject vfx)
	{
		WarfareUtils.FixVfxAudioMixer(vfx);
		VFX = vfx;
	}
	public static void UseIcon(Sprite icon) => Icon = icon;
	public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);
	[HarmonyPatch(typeof(Character), nameof(Character.Damage))]
	private static class Character_Damage_Patch
	{
		private static void Prefix(Character __instance, ref HitData hit)
		{
			// 먼저 유효성 확인
			if (!__instance.m_nview.IsValid())
				return;

			// 공격 주체가 로컬 플레이어가 아니면 리턴
			if (hit.GetAttacker() != Player.m_localPlayer)
				return;

			// 현재 플레이어가 든 무기 이름을 뽑아보고
			if (WarfareUtils.TryGetAttackWeapon(out var itemName))
			{
				// 타겟 리스트에 있으면 값 가져와서 상태이상 부여
				if (Targets.TryGetValue(itemName, out var value))
				{
					__instance.m_seman.AddStatusEffect(
						StringExtensionMethods.GetStableHashCode(
							"Warfare_Smasher"),
						true,
						value
					);
				}
			}
		}
	}

	public class SE_Warfare_Smasher : StatusEffect
	{
		public int stack;
		public void OnEnable()
		{
			name = "Warfare_Smasher";
			m_tooltip = "Smasher";
			m_name = "Smasher";
			m_ttl = 6;
		}

		public override void SetLevel(int itemLevel, float skillLevel)
		{
			++stack;
			// Calls 1 to 5 only count. From the sixth on, each call passes itemLevel to the
			// shredding effect and cuts this counter's lifetime to 0.1 seconds, so it ends soon
			// after.
			if (stack < 6) return;
			m_character.m_seman.AddStatusEffect(
				StringExtensionMethods.GetStableHashCode(
					"Warfare_Smasher_ShreadResistance"), true, itemLevel);
			m_ttl = 0.1f;
		}
	}
	/// <summary>
	/// This class is registered under the name Warfare_Smasher_ShreadResistance, not its class
	/// name, and SE_Warfare_Smasher adds it by the hash of that name.
	/// </summary>
	public class SE_Warfare_Smasher_Stacking : StatusEffect
	{
		public int shread;
		public void OnEnable()
		{
			name = "Warfare_Smasher_ShreadResistance";
			m_tooltip = "Smasher";
			m_name = "Smasher";
			m_ttl = 6;
			m_icon = Icon;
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

		public override void SetLevel(int itemLevel, float skillLevel)
		{
			shread = itemLevel;
		}

		public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
		{
			// Whenever the character's damage modifiers are collected, blunt becomes Weak
			// regardless of its earlier value. The lifetime then drops to 0.1 seconds, so the
			// effect lasts only briefly after it is first consulted.
			modifiers.m_blunt = HitData.DamageModifier.Weak;
			m_ttl = 0.1f;
		}

	}

	[HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
	public static class ObjectDBAwake
	{
		public static void Postfix(ObjectDB __instance) => AddSE(__instance);
	}
	[HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.CopyOtherDB))]
	public static class ObjectDBCopyOtherDB
	{
		public static void Postfix(ObjectDB __instance) => AddSE(__instance);
	}

	private static void AddSE(ObjectDB odb)
	{
		// Will not modify SE until game objects are fully loaded
		if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 || !ObjectDB.instance.GetItemPrefab("Amber")) return;
		if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Smasher"))
		{
			var se = ScriptableObject.CreateInstance<SE_Warfare_Smasher>();
			odb.m_StatusEffects.Add(se);
		}
		if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Smasher_ShreadResistance"))
		{
			var se = ScriptableObject.CreateInstance<SE_Warfare_Smasher_Stacking>();
			odb.m_StatusEffects.Add(se);
		}
	}
}

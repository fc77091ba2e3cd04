/*
 * Roots characters that the local player hits with listed weapons: the victim's speed is forced to
 * zero for a time taken from the weapon's registered value. The Character.Damage prefix adds the
 * effect to the victim by the hash of its name. The ObjectDB patches register one instance once
 * the item list is loaded. UseVFX and UseIcon must run before that registration, since OnEnable
 * copies VFX and Icon into the instance when it is created.
 */
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;
namespace Warfare_StatusEffects.StatusEffects;
public static class Pinned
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
	/// <summary>
	/// Dictionary.Add throws if the same prefab is registered twice.
	/// </summary>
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
			if (WarfareUtils.TryGetAttackWeapon(out string itemName))
			{
				// 타겟 리스트에 있으면 값 가져와서 상태이상 부여
				if (Targets.TryGetValue(itemName, out var value))
				{
					__instance.m_seman.AddStatusEffect(
						StringExtensionMethods.GetStableHashCode(
							"Warfare_Pinned"),
						true,
						value
					);
				}
			}
		}
	}

	public class SE_Warfare_Pinned : StatusEffect
	{
		public void OnEnable()
		{
			name = "Warfare_Pinned";
			m_tooltip = "Pinned";
			m_name = "Pinned";
			m_ttl = 4f;
			m_icon = Icon;
			// The VFX is attached to the pinned character and follows its rotation and scale when
			// the effect starts.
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
			// The weapon's registered value arrives as itemLevel and replaces the default 4-second
			// lifetime. For example, a value of 2 pins for 2 seconds.
			m_ttl = itemLevel;
		}

		public override void ModifySpeed(float baseSpeed, ref float speed)
		{
			// baseSpeed is ignored, so no other speed bonus can lift the pin while the effect
			// lasts.
			speed = 0.0f;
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
		if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Pinned"))
		{
			var se = ScriptableObject.CreateInstance<SE_Warfare_Pinned>();
			odb.m_StatusEffects.Add(se);
		}
	}
}

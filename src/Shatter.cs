/*
 * Makes characters that the local player hits with listed weapons take more damage, growing with
 * each hit. The Character.Damage prefix sends the weapon's value through the victim's network view
 * as an RPC. The Character.Awake postfix registers that RPC's handler on every character, and the
 * handler creates the effect or adds to its Multiplier. The effect then scales each incoming hit
 * by 1 plus 0.05 per point. The ObjectDB patches register the effect by name, after UseIcon and
 * UseVFX have set what OnEnable copies.
 */
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;
namespace Warfare_StatusEffects.StatusEffects;
public static class Shatter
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
				// 타겟 리스트에 있으면 상태이상 부여
				if (Targets.TryGetValue(itemName, out var value))
				{
					// Unlike the other effects here, the change goes through an RPC, so stacking
					// runs in the handler registered in Character_Awake_Patch rather than in
					// SetLevel.
					__instance.m_nview.InvokeRPC(
						"SE_Warfare_Shatter",
						value
					);
				}
			}
		}
	}
	public class SE_Warfare_Shatter : StatusEffect
	{
		public int Multiplier = 0;
		public void OnEnable()
		{
			name = "Warfare_Shatter";
			m_tooltip = "Shatter";
			m_name = "Shatter";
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
		
		public override void OnDamaged(HitData hit, Character attacker)
		{
			// For example, two hits with value 3 give a Multiplier of 6, so mult is 1.3 and the
			// incoming hit is scaled by 1.3.
			float mult = 1.0f + Multiplier * 0.05f;
			hit.ApplyModifier(mult);
		}
	}
	[HarmonyPatch(typeof(Character), nameof(Character.Awake))]
	// ReSharper disable once InconsistentNaming
	private static class Character_Awake_Patch
	{
		private static void Postfix(Character __instance)
		{
			__instance.m_nview.Register("SE_Warfare_Shatter",
				(long _, int value) =>
				{
					var se = (SE_Warfare_Shatter)__instance.m_seman.GetStatusEffect(
						StringExtensionMethods.GetStableHashCode("Warfare_Shatter"));
					
					// An existing effect accumulates: the value is added to Multiplier and the
					// timer restarts, so hits within 6 seconds of each other keep stacking.
					if (se)
					{
						se.Multiplier += value;
						se.ResetTime();
					}
					else
					{
						// With no effect present, a new one is added and its Multiplier starts at
						// the sent value instead of 0.
						se = (SE_Warfare_Shatter)__instance.m_seman.AddStatusEffect(
							StringExtensionMethods.GetStableHashCode("Warfare_Shatter"));
						if (se)
						{ 
							se.Multiplier = value;
						}
					}
				}
			);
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
		if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Shatter"))
		{
			var se = ScriptableObject.CreateInstance<SE_Warfare_Shatter>();
			odb.m_StatusEffects.Add(se);
		}
	}
}

/*
 * Gives the local player a one-block guard after repeated hits with listed weapons. Each
 * qualifying hit adds the counting effect to the attacker, not the victim. Its fourth SetLevel
 * call swaps it for the stacking effect, which carries the icon and VFX. The GetBlockPower postfix
 * then uses up the stacking effect on the next block made with the current blocker item. The
 * ObjectDB patches register both effects by name. UseIcon and UseVFX must run before that, since
 * OnEnable copies them into the instances.
 */
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;
namespace Warfare_StatusEffects.StatusEffects;
public static class Protector
{
	private static GameObject VFX = null!;
	private static Sprite Icon = null!;
	/// <summary>
	/// A set rather than a map, because qualifying hits carry no per-weapon value. Adding a prefab
	/// twice is ignored instead of throwing.
	/// </summary>
	private static readonly HashSet<string> Targets = new();
	public static void UseVFX(GameObject vfx)
	{
		WarfareUtils.FixVfxAudioMixer(vfx);
		VFX = vfx;
	}
	public static void UseIcon(Sprite icon) => Icon = icon;
	public static void AddToItem(string prefab) => Targets.Add(prefab);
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
				if (Targets.Contains(itemName))
				{
					// The effect goes on the local player, so hits are counted per attacker and
					// can come from different victims.
					Player.m_localPlayer.m_seman.AddStatusEffect(
						StringExtensionMethods.GetStableHashCode(
							"Warfare_Protector"),
						true
					);
				}
			}
		}
	}
	public class SE_Warfare_Protector : StatusEffect
	{
		public int stack;
		public void OnEnable()
		{
			name = "Warfare_Protector";
			m_tooltip = "Protector";
			m_name = "Protector";
			m_ttl = 6;
		}

		/// <summary>
		/// Each SetLevel call adds one to stack. Calls 1 to 3 return early. The fourth adds the
		/// stacking effect with the same itemLevel and removes this counter, so the count restarts
		/// from zero on the next hit.
		/// </summary>
		public override void SetLevel(int itemLevel, float skillLevel)
		{
			++stack;
			if (stack < 4) return;
			m_character.m_seman.AddStatusEffect(
				StringExtensionMethods.GetStableHashCode("Warfare_Protector_Stacking"), true, itemLevel);
			m_character.m_seman.RemoveStatusEffect(this, true);
		}
	}
	public class SE_Warfare_Protector_Stacking : StatusEffect
	{
		public void OnEnable()
		{
			name = "Warfare_Protector_Stacking";
			m_tooltip = "Protector";
			m_name = "Protector";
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
	}


	/// <summary>
	/// While the stacking effect is on the local player, the next block-power result of the item
	/// the local player blocks with gets 1,000,000,000 added and the effect is removed, so it
	/// covers one block.
	/// </summary>
	[HarmonyPatch(typeof(ItemDrop.ItemData), nameof(ItemDrop.ItemData.GetBlockPower), typeof(float))]
	private static class ItemDrop__Patch
	{
		private static void Postfix(ItemDrop.ItemData __instance, ref float __result)
		{
			// Only the item the local player is currently blocking with is boosted. Any other
			// item's block power is left as computed, and the effect is kept.
			if (Player.m_localPlayer == null || Player.m_localPlayer.GetCurrentBlocker() != __instance) return;
			var se = Player.m_localPlayer.GetSEMan().GetStatusEffect(
				StringExtensionMethods.GetStableHashCode("Warfare_Protector_Stacking")) as SE_Warfare_Protector_Stacking;
			if (se == null) return;
			__result += 1000000000;
			Player.m_localPlayer.GetSEMan().RemoveStatusEffect(se, true);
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
		if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Protector"))
		{
			var se = ScriptableObject.CreateInstance<SE_Warfare_Protector>();
			odb.m_StatusEffects.Add(se);
		}
		if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Protector_Stacking"))
		{
			var se = ScriptableObject.CreateInstance<SE_Warfare_Protector_Stacking>();
			odb.m_StatusEffects.Add(se);
		}
	}
}

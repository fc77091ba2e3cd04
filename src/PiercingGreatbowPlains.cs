/*
 * Marks enemies that the local player hits with listed weapons, and the fourth mark deals a fixed
 * pierce hit and clears the mark. The Character.Damage prefix looks up the attacking weapon's name
 * in Targets and adds the status effect to the victim by the hash of its registered name. The
 * ObjectDB patches register one instance of the effect under that name. UseIcon must run before
 * AddSE creates that instance, because OnEnable copies Icon when the instance is created.
 */
using HarmonyLib;
using System.Collections.Generic;

using UnityEngine;
namespace Warfare_StatusEffects.StatusEffects;

public static class PiercingGreatbowPlains
{
	private static GameObject VFX = null!;
	private static Sprite Icon = null!;
	/// <summary>
	/// Maps weapon prefab names to the value passed as the effect level. AddToItem uses
	/// Dictionary.Add, so registering the same prefab twice throws.
	/// </summary>
	private static readonly Dictionary<string, int> Targets = new();
	public static void UseVFX(GameObject vfx) => VFX = vfx;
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
			if (WarfareUtils.TryGetAttackWeapon(out string itemName))
			{
				// 타겟 리스트에 있으면 값 가져와서 상태이상 부여
				if (Targets.TryGetValue(itemName, out var value))
				{
					__instance.m_seman.AddStatusEffect(
						StringExtensionMethods.GetStableHashCode(
							"Warfare_PiercingGreatbowPlains"),
						true,
						value
					);
				}
			}
		}
	}
	public class Warfare_PiercingGreatbowPlains : StatusEffect
	{
		public int stack;
		public void OnEnable()
		{
			name = "Warfare_PiercingGreatbowPlains";
			m_tooltip = "PiercingGreatbowPlains";
			m_name = "PiercingGreatbowPlains"; 
			m_ttl = 10; 
			m_icon = Icon;
		}

		/// <summary>
		/// stack counts SetLevel calls on this instance. Calls 1 to 3 only raise it. The fourth
		/// applies a 40-pierce hit at the character's position, spawns the VFX if one was set, and
		/// removes the effect, so the next mark starts a fresh count from zero.
		/// </summary>
		public override void SetLevel(int itemLevel, float skillLevel)
		{
			stack++;
			if (stack >= 4)
			{
				var damageAmount = 40;
				var hit = new HitData();
				hit.m_damage.m_pierce = damageAmount;
				hit.m_point = m_character.transform.position;
				m_character.Damage(hit);
				if(VFX)
				{
					Instantiate(PiercingGreatbowPlains.VFX, m_character.transform.position, m_character.transform.rotation);
				}
				m_character.m_seman.RemoveStatusEffect(this, true);
			}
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
		if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_PiercingGreatbowPlains"))
		{
			var se = ScriptableObject.CreateInstance<Warfare_PiercingGreatbowPlains>();
			odb.m_StatusEffects.Add(se);
		}
	}
	
}

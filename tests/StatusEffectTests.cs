/*
 * Tests the Warfare status effects by driving the shared game player through real attacks on
 * freshly spawned Draugr targets, then reading health, speed, stamina, block power and
 * status-effect lists. The constructor binds the effects that need explicit setup once per process
 * and resets the player's effects, health and stamina before each test. Equip overwrites a
 * weapon's shared damage and records the old value so Dispose can put it back. The Slash, Blunt
 * and Pierce probes deal a fixed 10-point hit and return the health lost, which shows when a
 * target has been made weak. The last tests check that hits from other attackers, or with an
 * unbound weapon, add no effects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Warfare_StatusEffects.StatusEffects;
using Xunit;

[Collection("Game")]
public sealed class StatusEffectTests : IDisposable
{
    /// <summary>
    /// The weapons held in constants get their effects from the AddToItem calls in the constructor.
    /// Weapons named only as literals in the tests are expected to carry their effects already, and
    /// UnlistedWeapon is expected to carry none.
    /// </summary>
    private const string BludgeonerWeapon = "MaceFlint_TW", BurningWeapon = "AxeSilver_TW", GhostWeapon = "AxeDvergr_TW",
        MadnessWeapon = "AxeFlametal_TW", PinnedWeapon = "SpearBlackmetal_TW", PinnedFrozenWeapon = "AtgeirSilver_TW",
        ProtectorWeapon = "CudgelBronze_TW", ShatterWeapon = "CudgelIron_TW", UnlistedWeapon = "SwordFlint_TW";

    /// <summary>
    /// Static, so the AddToItem bindings and the VFX probe are added once per process even though
    /// xUnit builds a new instance for every test.
    /// </summary>
    private static bool bound;
    /// <summary>
    /// A running total that is never reset. The crossbow test compares it with its own snapshot
    /// rather than with an absolute number.
    /// </summary>
    private static int vfxSpawned;

    private readonly Player player = GameHost.Player;
    /// <summary>
    /// Holds each weapon's shared data with the damage it had before Equip changed it, in equip
    /// order.
    /// </summary>
    private readonly List<(ItemDrop.ItemData.SharedData, HitData.DamageTypes)> saved = new();

    /// <summary>
    /// The Game collection keeps these tests from running in parallel with each other. That matters
    /// because they share one player, one set of item data and the static counters.
    /// </summary>
    public StatusEffectTests(GameFixture _)
    {
        if (!bound)
        {
            bound = true;
            Bludgeoner.AddToItem(BludgeonerWeapon, 1);
            BurningSecondaryAttack.AddToItem(BurningWeapon, 8);
            Ghost.AddToItem(GhostWeapon, 2);
            Madness.AddToItem(MadnessWeapon, 20);
            Pinned.AddToItem(PinnedWeapon, 2);
            PinnedFrozen.AddToItem(PinnedFrozenWeapon, 3);
            Protector.AddToItem(ProtectorWeapon);
            Shatter.AddToItem(ShatterWeapon, 4);
            // Reads the non-public static VFX object by reflection. The null-forgiving operator
            // means a missing field fails here with an exception.
            var vfx = (GameObject)typeof(EikthyrCrossbow).GetField("VFX", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
            // Each VfxProbe whose Awake runs adds one to vfxSpawned, so spawned copies of the
            // effect can be counted.
            vfx.AddComponent<VfxProbe>();
        }
        // The player is shared across tests, so leftover effects, damage or spent stamina from an
        // earlier test would skew these asserts.
        player.m_seman.m_statusEffects.Clear();
        player.SetHealth(player.GetMaxHealth());
        player.m_stamina = player.m_maxStamina;
    }

    public void Dispose()
    {
        // Restores in reverse order so that if the same shared data was saved twice, the earliest
        // saved damage is written last and wins.
        for (int i = saved.Count - 1; i >= 0; i--) saved[i].Item1.m_damages = saved[i].Item2;
        player.m_seman.m_statusEffects.Clear();
        player.m_currentAttack = null;
    }

    private sealed class VfxProbe : MonoBehaviour { private void Awake() => vfxSpawned++; }

    private static Character Target()
    {
        // Health is raised to 1000 so the worked numbers in the tests use a round maximum. For
        // example, 10% of max health is 100.
        var target = GameHost.Spawn("Draugr");
        target.m_health = 1000f;
        target.SetHealth(1000f);
        return target;
    }

    private ItemDrop.ItemData Equip(string weapon, float slash = 0f)
    {
        var item = GameHost.Equip(weapon);
        saved.Add((item.m_shared, item.m_shared.m_damages));
        // Replaces all damage with slash only, which defaults to 0. With the default, hits deal no
        // direct damage, so any health change comes from the effect under test.
        item.m_shared.m_damages = new HitData.DamageTypes { m_slash = slash };
        return item;
    }

    private void Hit(Character target, int times = 1, bool secondary = false)
    {
        // Each StartAttack must report success, or the hit counts that the counter tests rely on
        // would be off.
        for (int i = 0; i < times; i++) Assert.True(player.StartAttack(target, secondary));
    }

    private static float Taken(Character target, HitData.DamageTypes damage)
    {
        float before = target.GetHealth();
        // The hit has no attacker set, so the result is the raw damage after the target's
        // modifiers. A 10-point hit returns 10 normally and 15 once the matching type is weak.
        target.Damage(new HitData { m_damage = damage });
        return before - target.GetHealth();
    }

    private static float Slash(Character target) => Taken(target, new HitData.DamageTypes { m_slash = 10 });
    private static float Blunt(Character target) => Taken(target, new HitData.DamageTypes { m_blunt = 10 });
    private static float Pierce(Character target) => Taken(target, new HitData.DamageTypes { m_pierce = 10 });
    /// <summary>
    /// Effects are looked up by the stable hash of their name, matching how the status effect
    /// manager keys them.
    /// </summary>
    private static bool Has(Character c, string effect) => c.m_seman.GetStatusEffect(effect.GetStableHashCode());

    [Fact]
    public void Adrenaline_GivesStaminaAtEachHit()
    {
        var target = Target();
        Equip("KnifeViper_TW");
        player.m_stamina = 0;
        Hit(target);
        // Starting from 0 stamina, each hit adds 10: 0 to 10, then 10 to 20.
        Assert.Equal(10f, player.GetStamina());
        Hit(target);
        Assert.Equal(20f, player.GetStamina());
    }

    [Fact]
    public void Bash_HoldsTargetForItsSecondsAndEachHitRestartsIt()
    {
        var target = Target();
        float speed = target.GetSpeed();
        Equip("SledgeSilver_TW");
        Hit(target);
        Assert.Equal(0f, target.GetSpeed());
        // Hitting again after 1.5 s and waiting another 1.5 s leaves the target still held, so the
        // second hit restarted the timer. The extra 0.6 s, 2.1 s after the restart, lets it run
        // out.
        target.m_seman.Update(1.5f);
        Hit(target);
        target.m_seman.Update(1.5f);
        Assert.Equal(0f, target.GetSpeed());
        target.m_seman.Update(0.6f);
        Assert.Equal(speed, target.GetSpeed());
    }

    [Fact]
    public void Bleeding_TicksSlashOfMaxHealthOncePerSecond()
    {
        var target = Target();
        Equip("FistSilver_TW");
        Hit(target);
        // No damage before a full second has passed; the tick lands on the second half-second
        // update.
        target.m_seman.Update(0.5f);
        Assert.Equal(1000f, target.GetHealth());
        target.m_seman.Update(0.5f);
        Assert.Equal(997.5f, target.GetHealth(), 3); // 1000 × 1 × 0.0025
    }

    [Fact]
    public void BleedingSecondaryAttack_TicksFromSecondaryHit()
    {
        var target = Target();
        Equip("FistQueen_TW");
        Hit(target, secondary: true);
        target.m_seman.Update(1f);
        target.m_seman.Update(1f);
        Assert.Equal(990f, target.GetHealth(), 3); // two ticks of 1000 × 2 × 0.0025
    }

    [Fact]
    public void Bludgeoner_FifthHitMakesBluntWeak()
    {
        var target = Target();
        Equip(BludgeonerWeapon);
        // Four hits leave blunt at 10; the fifth makes the next blunt hit 15.
        Hit(target, 4);
        Assert.Equal(10f, Blunt(target));
        Hit(target);
        Assert.Equal(15f, Blunt(target));
    }

    [Fact]
    public void BurningSecondaryAttack_TicksFireFromSecondaryHit()
    {
        var target = Target();
        Equip(BurningWeapon);
        Hit(target, secondary: true);
        target.m_seman.Update(1f);
        Assert.Equal(990f, target.GetHealth(), 3); // 1000 × 8 × 0.00125
    }

    [Fact]
    public void Decapitator4_FourthHitChangesSlash()
    {
        var target = Target();
        Equip("BastardDvergr_TW");
        Hit(target, 3);
        Assert.Equal(10f, Slash(target));
        Hit(target);
        Assert.Equal(15f, Slash(target));
    }

    [Fact]
    public void Decapitator5_FifthHitChangesSlash()
    {
        var target = Target();
        Equip("FistFlametal_TW");
        Hit(target, 4);
        Assert.Equal(10f, Slash(target));
        Hit(target);
        Assert.Equal(15f, Slash(target));
    }

    [Fact]
    public void EikthyrCrossbow_FourthHitBurstsRemovesCounterAndSpawnsVfx()
    {
        var target = Target();
        Equip("CrossbowEikthyr_TW");
        // Snapshot taken because vfxSpawned accumulates across tests.
        int spawned = vfxSpawned;
        Hit(target, 3);
        Assert.True(Has(target, "Warfare_EikthyrCrossbow"));
        Assert.Equal(spawned, vfxSpawned);
        Assert.Equal(1000f, target.GetHealth());
        Hit(target);
        // The fourth hit deals the burst, removes the counter effect and spawns one VFX copy. The
        // first three hits left health untouched because Equip set damage to 0.
        Assert.Equal(900f, target.GetHealth(), 3); // 10% of 1000 max health
        Assert.False(Has(target, "Warfare_EikthyrCrossbow"));
        Assert.Equal(spawned + 1, vfxSpawned);
    }

    [Fact]
    public void Executioner_ScalesHitsOnTargetsAtAQuarterHealth()
    {
        var target = Target();
        Equip("ClaymoreDvergr_TW", slash: 100);
        // 260 is above a quarter of 1000, so the 100-slash hit is unscaled: 260 to 160. At exactly
        // 250 the scaling applies.
        target.SetHealth(260);
        Hit(target);
        Assert.Equal(160f, target.GetHealth(), 3);
        target.SetHealth(250);
        Hit(target);
        Assert.Equal(135f, target.GetHealth(), 3); // 100 × 1.15
    }

    [Fact]
    public void Ghost_SpeedsAttackerUpToThreeStacks()
    {
        var target = Target();
        Equip(GhostWeapon);
        float speed = player.GetSpeed();
        Hit(target);
        Assert.Equal(speed * 1.1f, player.GetSpeed(), 3);
        // Four hits in total, yet the speed stops at 1.3x: three stacks of 10% each.
        Hit(target, 3);
        Assert.Equal(speed * 1.3f, player.GetSpeed(), 3);
    }

    [Fact]
    public void HacknSlash_SixthHitMakesSlashWeak()
    {
        var target = Target();
        Equip("FistQueen_TW");
        Hit(target, 5);
        Assert.Equal(10f, Slash(target));
        Hit(target);
        Assert.Equal(15f, Slash(target));
    }

    [Fact]
    public void Haste_SixthHitSpeedsAttacker()
    {
        var target = Target();
        Equip("KnifeViper_TW");
        float speed = player.GetSpeed();
        // Five hits change nothing; the sixth gives 1.4x speed.
        Hit(target, 5);
        Assert.Equal(speed, player.GetSpeed());
        Hit(target);
        Assert.Equal(speed * 1.4f, player.GetSpeed(), 3);
    }

    [Fact]
    public void Impale_TicksPierceFromSecondaryHit()
    {
        var target = Target();
        Equip("LanceDvergr_TW");
        Hit(target, secondary: true);
        target.m_seman.Update(1f);
        Assert.Equal(995f, target.GetHealth(), 3); // 1000 × 2 × 0.0025
    }

    [Fact]
    public void Juggernaut_FourthHitMakesPierceWeak()
    {
        var target = Target();
        Equip("WarpikeBone_TW");
        Hit(target, 3);
        Assert.Equal(10f, Pierce(target));
        Hit(target);
        Assert.Equal(15f, Pierce(target));
    }

    [Fact]
    public void Madness_ScalesHitsWhileDurabilityIsLow()
    {
        var target = Target();
        var item = Equip(MadnessWeapon, slash: 100);
        // At 50 durability the hit is a plain 100: 1000 to 900. At 25 the hit is scaled.
        item.m_durability = 50;
        Hit(target);
        Assert.Equal(900f, target.GetHealth(), 3);
        item.m_durability = 25;
        Hit(target);
        Assert.Equal(780f, target.GetHealth(), 3); // 100 × 1.2
    }

    [Fact] public void PiercingGreatbowModer_FourthHitBurstsFrost() => GreatbowBurst("GreatbowModer_TW", 40f, pierce: false);
    [Fact] public void PiercingGreatbowPlains_FourthHitBurstsPierce() => GreatbowBurst("GreatbowBlackmetal_TW", 40f, pierce: true);
    [Fact] public void PiercingGreatbowMistlands_FourthHitBurstsPierce() => GreatbowBurst("GreatbowDvergr_TW", 60f, pierce: true);

    private void GreatbowBurst(string weapon, float burst, bool pierce)
    {
        var target = Target();
        // Resistance halves the burst, so a 40 burst costs 20 health (1000 to 980). The Moder bow
        // is checked against frost and the others against pierce.
        if (pierce) target.m_damageModifiers.m_pierce = HitData.DamageModifier.Resistant;
        else target.m_damageModifiers.m_frost = HitData.DamageModifier.Resistant;
        Equip(weapon);
        Hit(target, 3);
        Assert.Equal(1000f, target.GetHealth());
        Hit(target);
        Assert.Equal(1000f - burst / 2, target.GetHealth());
        // A fifth hit deals no second burst, so the counter starts over after the fourth.
        Hit(target);
        Assert.Equal(1000f - burst / 2, target.GetHealth());
    }

    [Fact]
    public void Pinned_StopsTargetForItsSeconds()
    {
        var target = Target();
        float speed = target.GetSpeed();
        Equip(PinnedWeapon);
        Hit(target);
        Assert.Equal(0f, target.GetSpeed());
        // Bound with 2 in the constructor; 2.1 s later the target moves at its own speed again.
        target.m_seman.Update(2.1f);
        Assert.Equal(speed, target.GetSpeed());
    }

    [Fact]
    public void PinnedFrozen_SetsTargetSpeedForItsSeconds()
    {
        var target = Target();
        float speed = target.GetSpeed();
        Equip(PinnedFrozenWeapon);
        Hit(target);
        // The speed is set to -0.35 rather than scaled. It holds through 2.9 s and is gone by 3.1
        // s, matching the 3 it was bound with.
        Assert.Equal(-0.35f, target.GetSpeed());
        target.m_seman.Update(2.9f);
        Assert.Equal(-0.35f, target.GetSpeed());
        target.m_seman.Update(0.2f);
        Assert.Equal(speed, target.GetSpeed());
    }

    [Fact]
    public void Protector_FourthHitRaisesTheNextBlockOnly()
    {
        var target = Target();
        var item = Equip(ProtectorWeapon);
        float power = item.GetBlockPower(0f);
        Hit(target, 3);
        Assert.Equal(power, item.GetBlockPower(0f));
        Hit(target);
        // A clone of the item does not get the boost, so the boost is tied to the item instance
        // itself.
        var creatureShield = item.Clone();
        Assert.Equal(power, creatureShield.GetBlockPower(0f));
        // With no local player the read gives the base power and does not use up the boost, which
        // is still there once the local player is restored.
        Player.m_localPlayer = null;
        try { Assert.Equal(power, item.GetBlockPower(0f)); }
        finally { player.SetLocalPlayer(); }
        // The first read returns power plus 1e9 and the very next read is back to base, so only
        // one block is raised.
        Assert.Equal(power + 1e9f, item.GetBlockPower(0f));
        Assert.Equal(power, item.GetBlockPower(0f));
    }

    [Fact]
    public void Shatter_EachHitAddsFivePercentPerPoint()
    {
        var target = Target();
        Equip(ShatterWeapon);
        Hit(target);
        // The first hit gives 12 = 10 × (1 + 4 × 0.05), from the 4 points Shatter was bound with.
        // Each further hit adds another 4 points.
        Assert.Equal(12f, Slash(target), 3);
        Hit(target);
        Assert.Equal(14f, Slash(target), 3); // 10 × (1 + 8 × 0.05)
    }

    [Fact]
    public void Smasher_SixthHitMakesBluntWeak()
    {
        var target = Target();
        Equip("BattlehammerDvergr_TW");
        Hit(target, 5);
        Assert.Equal(10f, Blunt(target));
        Hit(target);
        Assert.Equal(15f, Blunt(target));
    }

    [Fact]
    public void Vampirism_HealsAttackerByShareOfHit()
    {
        var target = Target();
        Equip("ScytheVampiric_TW", slash: 50);
        player.SetHealth(50);
        Hit(target);
        // The 50-slash hit heals the attacker by 3, from 50 to 53.
        Assert.Equal(53f, player.GetHealth(), 3); // 6 % of 50
    }

    private static readonly string[] Listed =
    {
        "KnifeViper_TW", "SledgeSilver_TW", "FistSilver_TW", "FistQueen_TW", "BattlehammerDvergr_TW", "BastardDvergr_TW",
        "FistFlametal_TW", "CrossbowEikthyr_TW", "ClaymoreDvergr_TW", "LanceDvergr_TW", "WarpikeBone_TW",
        "GreatbowModer_TW", "GreatbowBlackmetal_TW", "GreatbowDvergr_TW", "ScytheVampiric_TW", BludgeonerWeapon,
        BurningWeapon, GhostWeapon, MadnessWeapon, PinnedWeapon, PinnedFrozenWeapon, ProtectorWeapon, ShatterWeapon
    };

    [Fact]
    public void HitsByAnyoneButTheLocalPlayer_AddNothing()
    {
        // Every hit comes from this other Draugr, so the player is never the attacker even while
        // swinging its equipped weapon.
        var other = Target();
        foreach (var weapon in Listed)
        {
            var target = Target();
            // 200 health minus 14 hits of 10 slash leaves 60. The 1 s update must not lower it,
            // which shows no damage-over-time effect was applied.
            target.SetHealth(200);
            // Low durability, so a durability-based effect such as Madness could fire if hits were
            // credited to the player.
            Equip(weapon).m_durability = 10;
            // Health 50 and stamina 0 let the later asserts catch any lifesteal or stamina gain.
            player.SetHealth(50);
            player.m_stamina = 0;
            for (int i = 0; i < 7; i++) // 14 hits: past every counter, and not a multiple of the crossbow's 4
                foreach (var secondary in new[] { false, true })
                {
                    // The player swings at nothing so the weapon's attack paths run. The result is
                    // not asserted, since the hit that lands comes from the other Draugr.
                    player.StartAttack(null, secondary);
                    var hit = new HitData { m_damage = new HitData.DamageTypes { m_slash = 10 } };
                    hit.SetAttacker(other);
                    target.Damage(hit);
                }
            Assert.Empty(target.m_seman.m_statusEffects);
            Assert.Empty(player.m_seman.m_statusEffects);
            target.m_seman.Update(1f);
            Assert.Equal(60f, target.GetHealth(), 3);
            Assert.Equal(50f, player.GetHealth());
            Assert.Equal(0f, player.GetStamina());
        }
    }

    [Fact]
    public void HitsWithAnUnlistedWeapon_AddNothing()
    {
        var target = Target();
        Equip(UnlistedWeapon, slash: 10).m_durability = 10;
        target.SetHealth(200);
        // 14 hits in total, 7 main and 7 secondary, each of 10 slash: 200 to 60 with no ticks
        // after.
        Hit(target, 7);
        Hit(target, 7, secondary: true);
        Assert.Empty(target.m_seman.m_statusEffects);
        Assert.Empty(player.m_seman.m_statusEffects);
        target.m_seman.Update(1f);
        Assert.Equal(60f, target.GetHealth(), 3);
    }

    [Theory]
    [InlineData("LanceDvergr_TW", "Warfare_Impale")]
    [InlineData("FistQueen_TW", "Warfare_BleedingSecondaryAttack")]
    [InlineData(BurningWeapon, "Warfare_BurningSecondaryAttack")]
    public void SecondaryOnlyEffects_IgnoreMainAttacks(string weapon, string effect)
    {
        var target = Target();
        Equip(weapon);
        Hit(target);
        // A main hit and a full second of updates leave no effect and no damage. The secondary hit
        // then applies the effect.
        target.m_seman.Update(1f);
        Assert.False(Has(target, effect));
        Assert.Equal(1000f, target.GetHealth());
        Hit(target, secondary: true);
        Assert.True(Has(target, effect));
    }

    [Fact]
    public void HacknSlash_CountsFromOneAgainAfterFiring()
    {
        var target = Target();
        Equip("FistQueen_TW");
        Hit(target, 6);
        Assert.Equal(15f, Slash(target));
        // The 1.1 s update lets the weakness lapse. After it, five hits leave slash at 10, so the
        // count restarted from one after firing.
        target.m_seman.Update(1.1f);
        Hit(target, 5);
        Assert.Equal(10f, Slash(target));
        Hit(target);
        Assert.Equal(15f, Slash(target));
    }

    [Fact]
    public void Haste_CountsFromOneAgainAfterFiring()
    {
        var target = Target();
        Equip("KnifeViper_TW");
        float speed = player.GetSpeed();
        Hit(target, 6);
        // Removing the stacking effect by name puts the speed back to base, so the speed bonus
        // lives in that effect. Five hits then leave it unchanged, and the sixth fires again.
        player.m_seman.RemoveStatusEffect(player.m_seman.GetStatusEffect("Warfare_Haste_Stacking".GetStableHashCode()));
        Assert.Equal(speed, player.GetSpeed());
        Hit(target, 5);
        Assert.Equal(speed, player.GetSpeed());
        Hit(target);
        Assert.Equal(speed * 1.4f, player.GetSpeed(), 3);
    }
}

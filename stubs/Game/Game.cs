// Stand-in for the game's own classes: characters, hits, status effects, the item and prefab
// databases, pieces, recipes, stations, fermenters, drops, skills, localization and sound. Plain:
// it behaves as the game does only where the mod relies on it, with the members it calls public,
// as in the publicized game assembly mods build against. Not the game's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Audio;

public static class StringExtensionMethods
{
    /// <summary>A deterministic string hash (FNV-1a).</summary>
    public static int GetStableHashCode(this string str)
    {
        unchecked
        {
            // Hash values from this stub need not match the game's own GetStableHashCode, so they
            // should not be compared with hashes taken from the game.
            uint hash = 2166136261;
            foreach (char c in str) hash = (hash ^ c) * 16777619;
            return (int)hash;
        }
    }
}

/// <summary>The network host. This stand-in plays alone: it is the server unless told it is a client.</summary>
public class ZNet : MonoBehaviour
{
    public static ZNet instance;
    public bool m_isServer = true;
    public bool m_isAdmin;
    public void Awake() => instance = this;
    public bool IsServer() => m_isServer;
    public bool LocalPlayerIsAdminOrHost() => m_isServer || m_isAdmin;
}

public class ZNetView : MonoBehaviour
{
    private Dictionary<string, Delegate> m_functions = new();
    public void Awake() => m_functions = new Dictionary<string, Delegate>();
    /// <summary>
    /// Valid whenever the component is not destroyed; the game's IsValid also requires a network
    /// object behind the view.
    /// </summary>
    public bool IsValid() => this;
    public void Register<T>(string name, Action<long, T> f) => m_functions[name] = f;

    /// <summary>Runs the registered handler here, with this peer (0) as the sender.</summary>
    public void InvokeRPC(string method, params object[] parameters)
    {
        if (m_functions.TryGetValue(method, out var f))
            f.DynamicInvoke(parameters.Prepend(0L).ToArray());
    }
}

public class Character : MonoBehaviour
{
    public float m_health = 100f;
    public float m_speed = 4f;
    public HitData.DamageModifiers m_damageModifiers;
    public ZNetView m_nview;
    public SEMan m_seman;
    public Animator m_animator;
    private float m_currentHealth;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        m_nview = GetComponent<ZNetView>() ?? gameObject.AddComponent<ZNetView>();
        m_seman = new SEMan(this, m_nview);
        m_animator = GetComponentInChildren<Animator>();
        m_currentHealth = m_health;
    }

    public SEMan GetSEMan() => m_seman;
    public float GetMaxHealth() => m_health;
    public float GetHealth() => m_currentHealth;
    public void SetHealth(float health) => m_currentHealth = Mathf.Max(0f, Mathf.Min(health, m_health));
    /// <summary>
    /// The showText argument is ignored; the game shows the healed amount as floating text.
    /// </summary>
    public void Heal(float hp, bool showText = true) => SetHealth(m_currentHealth + hp);

    /// <summary>The movement speed, passed through each active effect's ModifySpeed.</summary>
    public float GetSpeed()
    {
        float speed = m_speed;
        m_seman.ModifySpeed(m_speed, ref speed);
        return speed;
    }

    /// <summary>
    /// The target's damage modifiers, changed by each active effect, scale the hit; each active
    /// effect sees the hit; then the total is taken from health.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Damage(HitData hit)
    {
        // The hit is applied right here on this character, while the game's Damage sends it
        // through an RPC to the owner, which also handles blocking, staggering and similar steps.
        var modifiers = m_damageModifiers;
        m_seman.ModifyDamageMods(ref modifiers);
        hit.ApplyResistance(modifiers);
        m_seman.OnDamaged(hit, hit.GetAttacker());
        SetHealth(m_currentHealth - hit.GetTotalDamage());
    }
}

public class Player : Character
{
    public static Player m_localPlayer;
    public float m_maxStamina = 100f;
    public float m_stamina = 100f;
    public Skills m_skills;
    public ItemDrop.ItemData m_rightItem;
    public Attack m_currentAttack;
    public bool m_currentAttackIsSecondary;

    public new void Awake()
    {
        base.Awake();
        m_skills = GetComponent<Skills>() ?? gameObject.AddComponent<Skills>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetLocalPlayer() => m_localPlayer = this;

    public void EquipItem(ItemDrop.ItemData item) => m_rightItem = item;
    public ItemDrop.ItemData GetCurrentBlocker() => m_rightItem;
    public float GetStamina() => m_stamina;
    public void AddStamina(float v) => m_stamina = Mathf.Min(m_maxStamina, m_stamina + v);
    public void RaiseSkill(Skills.SkillType skill, float value = 1f) => m_skills.RaiseSkill(skill, value);

    /// <summary>
    /// Starts the main or secondary attack of the equipped item: it becomes the current attack,
    /// trains the item's skill, uses up one of the stack when the attack consumes the item, and
    /// hits the target when there is one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool StartAttack(Character target, bool secondaryAttack)
    {
        // The hit lands at once in this stub; in the game, StartAttack only begins the attack, and
        // damage is dealt later as the attack animation plays.
        var weapon = m_rightItem;
        if (weapon == null) return false;
        m_currentAttack = (secondaryAttack ? weapon.m_shared.m_secondaryAttack : weapon.m_shared.m_attack).Clone();
        m_currentAttack.m_weapon = weapon;
        m_currentAttackIsSecondary = secondaryAttack;
        RaiseSkill(weapon.m_shared.m_skillType);
        if (m_currentAttack.m_consumeItem && --weapon.m_stack <= 0) m_rightItem = null;
        if (target)
        {
            var hit = new HitData { m_damage = weapon.m_shared.m_damages, m_point = target.transform.position };
            hit.SetAttacker(this);
            target.Damage(hit);
        }
        return true;
    }
}

public class Attack
{
    public ItemDrop.ItemData m_weapon;
    public bool m_consumeItem;
    public Attack Clone() => (Attack)MemberwiseClone();
}

public class HitData
{
    public enum DamageModifier { Normal, Resistant, Weak, Immune, Ignore, VeryResistant, VeryWeak, SlightlyResistant, SlightlyWeak }

    public struct DamageModifiers
    {
        public DamageModifier m_blunt, m_slash, m_pierce, m_chop, m_pickaxe, m_fire, m_frost, m_lightning, m_poison, m_spirit;
    }

    public struct DamageTypes
    {
        public float m_damage, m_blunt, m_slash, m_pierce, m_chop, m_pickaxe, m_fire, m_frost, m_lightning, m_poison, m_spirit;

        public float GetTotalDamage() => m_damage + m_blunt + m_slash + m_pierce + m_chop + m_pickaxe + m_fire + m_frost + m_lightning + m_poison + m_spirit;

        public void Modify(float multiplier)
        {
            m_damage *= multiplier; m_blunt *= multiplier; m_slash *= multiplier; m_pierce *= multiplier;
            m_chop *= multiplier; m_pickaxe *= multiplier; m_fire *= multiplier; m_frost *= multiplier;
            m_lightning *= multiplier; m_poison *= multiplier; m_spirit *= multiplier;
        }
    }

    public DamageTypes m_damage;
    public Vector3 m_point;
    private Character m_attacker;

    public Character GetAttacker() => m_attacker;
    public void SetAttacker(Character attacker) => m_attacker = attacker;
    public void ApplyModifier(float multiplier) => m_damage.Modify(multiplier);
    public float GetTotalDamage() => m_damage.GetTotalDamage();

    public void ApplyResistance(DamageModifiers mods)
    {
        m_damage.m_blunt *= Factor(mods.m_blunt);
        m_damage.m_slash *= Factor(mods.m_slash);
        m_damage.m_pierce *= Factor(mods.m_pierce);
        m_damage.m_chop *= Factor(mods.m_chop);
        m_damage.m_pickaxe *= Factor(mods.m_pickaxe);
        m_damage.m_fire *= Factor(mods.m_fire);
        m_damage.m_frost *= Factor(mods.m_frost);
        m_damage.m_lightning *= Factor(mods.m_lightning);
        m_damage.m_poison *= Factor(mods.m_poison);
        m_damage.m_spirit *= Factor(mods.m_spirit);
    }

    private static float Factor(DamageModifier modifier) => modifier switch
    {
        DamageModifier.Resistant => 0.5f,
        DamageModifier.Weak => 1.5f,
        DamageModifier.Immune => 0f,
        DamageModifier.VeryResistant => 0.25f,
        DamageModifier.VeryWeak => 2f,
        DamageModifier.SlightlyResistant => 0.75f,
        DamageModifier.SlightlyWeak => 1.25f,
        _ => 1f,
    };
}

/// <summary>A character's active status effects.</summary>
public class SEMan
{
    public readonly List<StatusEffect> m_statusEffects = new();
    private readonly Character m_character;

    public SEMan(Character character, ZNetView nview) => m_character = character;

    /// <summary>
    /// An effect the character has already gets, with resetTime, its time reset and SetLevel
    /// again. Otherwise a copy of the effect of that name in ObjectDB is set up on the character,
    /// then SetLevel runs.
    /// </summary>
    public StatusEffect AddStatusEffect(int nameHash, bool resetTime = false, int itemLevel = 0, float skillLevel = 0f)
    {
        var existing = GetStatusEffect(nameHash);
        if (existing)
        {
            if (!resetTime) return existing;
            existing.ResetTime();
            existing.SetLevel(itemLevel, skillLevel);
            return existing;
        }
        var template = ObjectDB.instance ? ObjectDB.instance.GetStatusEffect(nameHash) : null;
        if (!template) return null;
        var se = template.Clone();
        m_statusEffects.Add(se);
        se.Setup(m_character);
        se.SetLevel(itemLevel, skillLevel);
        return se;
    }

    public void RemoveStatusEffect(StatusEffect se, bool quiet = false)
    {
        if (m_statusEffects.Remove(se)) se.Stop();
    }

    public StatusEffect GetStatusEffect(int nameHash) => m_statusEffects.Find(se => se.NameHash() == nameHash);

    /// <summary>Advances each effect's time and removes the effects whose time is over.</summary>
    public void Update(float dt)
    {
        foreach (var se in m_statusEffects.ToList())
        {
            if (!m_statusEffects.Contains(se)) continue;
            se.UpdateStatusEffect(dt);
            if (se.IsDone()) RemoveStatusEffect(se);
        }
    }

    public void ModifySpeed(float baseSpeed, ref float speed)
    {
        foreach (var se in m_statusEffects.ToList()) se.ModifySpeed(baseSpeed, ref speed);
    }

    public void ModifyDamageMods(ref HitData.DamageModifiers mods)
    {
        foreach (var se in m_statusEffects.ToList()) se.ModifyDamageMods(ref mods);
    }

    public void OnDamaged(HitData hit, Character attacker)
    {
        foreach (var se in m_statusEffects.ToList()) se.OnDamaged(hit, attacker);
    }
}

public class StatusEffect : ScriptableObject
{
    public string m_name = "";
    public string m_tooltip = "";
    public Sprite m_icon;
    public float m_ttl;
    public float m_time;
    public EffectList m_startEffects = new();
    public Character m_character;
    public GameObject[] m_startEffectInstances = Array.Empty<GameObject>();

    public StatusEffect Clone() => (StatusEffect)MemberwiseClone();
    public int NameHash() => name.GetStableHashCode();

    public virtual void Setup(Character character)
    {
        m_character = character;
        m_startEffectInstances = m_startEffects.Create(character.transform.position, character.transform.rotation, character.transform);
    }

    public virtual void SetLevel(int itemLevel, float skillLevel) { }
    public virtual void UpdateStatusEffect(float dt) => m_time += dt;
    public bool IsDone() => m_ttl > 0f && m_time >= m_ttl;
    public void ResetTime() => m_time = 0f;
    public virtual void ModifyDamageMods(ref HitData.DamageModifiers modifiers) { }
    public virtual void OnDamaged(HitData hit, Character attacker) { }
    public virtual void ModifySpeed(float baseSpeed, ref float speed) { }

    public virtual void Stop()
    {
        foreach (var instance in m_startEffectInstances) Destroy(instance);
    }
}

public class EffectList
{
    public EffectData[] m_effectPrefabs = Array.Empty<EffectData>();

    /// <summary>A copy of each enabled effect prefab at the position, attached to the parent where asked.</summary>
    public GameObject[] Create(Vector3 basePos, Quaternion baseRot, Transform baseParent = null)
    {
        return m_effectPrefabs.Where(e => e.m_enabled && e.m_prefab)
            .Select(e => UnityEngine.Object.Instantiate(e.m_prefab, basePos, baseRot, e.m_attach ? baseParent : null))
            .ToArray();
    }

    public class EffectData
    {
        public GameObject m_prefab;
        public bool m_enabled;
        public bool m_attach;
        public bool m_inheritParentRotation;
        public bool m_inheritParentScale;
        public bool m_randomRotation;
        public bool m_scale;
    }
}

/// <summary>The game's item, recipe and status-effect database.</summary>
public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;
    public List<GameObject> m_items = new();
    public List<Recipe> m_recipes = new();
    public List<StatusEffect> m_StatusEffects = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() => instance = this;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CopyOtherDB(ObjectDB other)
    {
        m_items = new List<GameObject>(other.m_items);
        m_recipes = new List<Recipe>(other.m_recipes);
        m_StatusEffects = new List<StatusEffect>(other.m_StatusEffects);
    }

    public GameObject GetItemPrefab(string name) => m_items.Find(item => item.name == name);
    public StatusEffect GetStatusEffect(int nameHash) => m_StatusEffects.Find(se => se.NameHash() == nameHash);
}

/// <summary>The game's prefabs by name.</summary>
public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;
    public List<GameObject> m_prefabs = new();
    private readonly Dictionary<int, GameObject> m_namedPrefabs = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        instance = this;
        foreach (var prefab in m_prefabs) m_namedPrefabs[prefab.name.GetStableHashCode()] = prefab;
    }

    public GameObject GetPrefab(string name) => m_namedPrefabs.TryGetValue(name.GetStableHashCode(), out var prefab) ? prefab : null;
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();

    public void Awake()
    {
        if (!m_itemData.m_dropPrefab) m_itemData.m_dropPrefab = gameObject;
    }

    public class ItemData
    {
        public SharedData m_shared = new();
        public int m_stack = 1;
        public float m_durability = 100f;
        public GameObject m_dropPrefab;

        public ItemData Clone() => (ItemData)MemberwiseClone();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetBlockPower(float skillFactor) => m_shared.m_blockPower * (1f + skillFactor);

        public class SharedData
        {
            public float m_maxDurability = 100f;
            public float m_blockPower;
            public Skills.SkillType m_skillType = Skills.SkillType.Swords;
            public HitData.DamageTypes m_damages;
            public Attack m_attack = new();
            public Attack m_secondaryAttack = new();
            public PieceTable m_buildPieces;
        }
    }
}

public class Recipe : ScriptableObject
{
    public ItemDrop m_item;
    public int m_amount = 1;
    public float m_qualityResultAmountMultiplier = 1f;
    public CraftingStation m_craftingStation;
    public int m_minStationLevel = 1;
    public Piece.Requirement[] m_resources = Array.Empty<Piece.Requirement>();
}

public class Piece : MonoBehaviour
{
    public enum PieceCategory { Misc, Crafting, BuildingWorkbench, BuildingStonecutter, Furniture }

    public PieceCategory m_category;
    public CraftingStation m_craftingStation;
    public Requirement[] m_resources = Array.Empty<Requirement>();

    /// <summary>An ingredient: its amount for building or crafting, per upgrade level, and whether it is given back.</summary>
    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
        public int m_amountPerLevel = 1;
        public bool m_recover = true;
    }
}

/// <summary>The pieces a build tool offers, in tabs named by m_categoryLabels (indexed by category).</summary>
public class PieceTable : MonoBehaviour
{
    public List<GameObject> m_pieces = new();
    public List<string> m_categoryLabels = new() { "Misc", "Crafting", "Building", "Stonecutter", "Furniture" };
}

public class CraftingStation : MonoBehaviour
{
    public string m_name = "";
}

public class Fermenter : MonoBehaviour
{
    public List<ItemConversion> m_conversion = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() => m_conversion = new List<ItemConversion>(m_conversion);

    /// <summary>The conversion that takes the named item in, or null when the fermenter takes no such item.</summary>
    public ItemConversion GetItemConversion(string itemName) => m_conversion.Find(c => c.m_from.gameObject.name == itemName);

    public class ItemConversion
    {
        public ItemDrop m_from;
        public ItemDrop m_to;
        public int m_producedItems = 4;
    }
}

public class CharacterDrop : MonoBehaviour
{
    public List<Drop> m_drops = new();

    public class Drop
    {
        public GameObject m_prefab;
        public int m_amountMin = 1;
        public int m_amountMax = 1;
        public float m_chance = 1f;
    }
}

public class Projectile : MonoBehaviour
{
    public Vector3 m_vel;
    public bool m_didHit;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FixedUpdate()
    {
        // Moves the projectile in a straight line only; the game's projectile also applies gravity
        // and checks for collisions on its own.
        if (m_didHit) return;
        transform.position += m_vel * Time.fixedDeltaTime;
    }
}

public class Skills : MonoBehaviour
{
    public enum SkillType { None, Swords }

    public List<SkillDef> m_skills = new();
    private readonly Dictionary<SkillType, Skill> m_skillData = new();

    /// <summary>Knows each of the game's own skills.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        foreach (SkillType type in Enum.GetValues<SkillType>().Skip(1))
            m_skills.Add(new SkillDef { m_skill = type });
    }

    public SkillDef GetSkillDef(SkillType type) => m_skills.Find(def => def.m_skill == type);

    public Skill GetSkill(SkillType type)
    {
        if (!m_skillData.TryGetValue(type, out var skill) && GetSkillDef(type) is { } def)
            m_skillData[type] = skill = new Skill { m_info = def };
        return skill;
    }

    public void RaiseSkill(SkillType type, float factor = 1f) => GetSkill(type)?.Raise(factor);
    public float GetSkillLevel(SkillType type) => GetSkill(type)?.m_level ?? 0f;

    public class SkillDef
    {
        public SkillType m_skill;
        public Sprite m_icon;
        public string m_description = "";
        public float m_increaseStep = 1f;
    }

    public class Skill
    {
        public SkillDef m_info;
        public float m_level;
        /// <summary>
        /// Adds step times factor straight to the level, capped at 100: a step of 1 and a factor of
        /// 1 raise 5 to 6. The game gathers progress and raises the level only when enough has
        /// built up.
        /// </summary>
        public void Raise(float factor) => m_level = Mathf.Min(100f, m_level + m_info.m_increaseStep * factor);
    }
}

/// <summary>The words of the selected language; "$key" in a text is replaced by the word of that key.</summary>
public class Localization
{
    private static Localization m_instance;
    private readonly Dictionary<string, string> m_translations = new();
    private string m_language = "English";

    public static Localization instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new Localization();
                m_instance.SetupLanguage("English");
            }
            return m_instance;
        }
    }

    public string GetSelectedLanguage() => m_language;

    /// <summary>Selects the language; the words of the language selected before are dropped.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool SetupLanguage(string language)
    {
        // No words are loaded for the language; the game reads that language's translations, so
        // here Localize leaves each "$key" unchanged until AddWord supplies it.
        m_language = language;
        m_translations.Clear();
        return true;
    }

    public void AddWord(string key, string value) => m_translations[key] = value;

    public string Localize(string text) =>
        Regex.Replace(text, @"\$(\w+)", m => m_translations.TryGetValue(m.Groups[1].Value, out var word) ? word : m.Value);
}

public class AudioMan : MonoBehaviour
{
    public static AudioMan instance;
    public AudioMixerGroup m_sfxMixer = new() { name = "SFX" };
    public void Awake() => instance = this;
}

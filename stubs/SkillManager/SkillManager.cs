// Replacement of the SkillManager helper library: a skill the mod adds to the game, named by a
// string, with its icon from the mod's embedded PNG and its name and description in each language.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace SkillManager
{
    public class Skill
    {
        private static readonly List<Skill> AllSkills = new();

        private readonly string m_englishName;
        private readonly Skills.SkillType m_type;
        private readonly Sprite m_icon;

        /// <summary>
        /// Configurable is never read in this stub. In SkillManager, setting it adds config entries
        /// for the skill, such as its gain factor.
        /// </summary>
        public bool Configurable;
        public LocalizeKey Name;
        public LocalizeKey Description;

        public Skill(string englishName, string icon)
        {
            m_englishName = englishName;
            m_type = fromName(englishName);
            m_icon = LoadIcon(icon);
            Name = new LocalizeKey("skill_" + (int)m_type);
            Description = new LocalizeKey("skill_" + (int)m_type + "_description");
            AllSkills.Add(this);
            AddWords(Localization.instance);
        }

        /// <summary>The skill's identity from its name alone: positive, and far above the game's own skill numbers.</summary>
        public static Skills.SkillType fromName(string englishName)
        {
            // The stub masks off the sign bit and lifts ids below 1000 by 1000. SkillManager takes
            // the absolute value of the same hash, so the ids can differ: a hash of -5 gives
            // 2147483643 here but 5 there.
            int id = englishName.GetStableHashCode() & int.MaxValue;
            return (Skills.SkillType)(id < 1000 ? id + 1000 : id);
        }

        private static Sprite LoadIcon(string icon)
        {
            var assembly = Assembly.GetExecutingAssembly();
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + icon));
            if (resource == null) return null;
            using var stream = assembly.GetManifestResourceStream(resource)!;
            using var memory = new MemoryStream();
            stream.CopyTo(memory);
            var texture = new Texture2D(0, 0);
            if (!texture.LoadImage(memory.ToArray())) return null;
            return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
        }

        internal static void AddWords(Localization localization)
        {
            string language = localization.GetSelectedLanguage();
            foreach (var skill in AllSkills)
            {
                localization.AddWord(skill.Name.Key, skill.Name.Get(language) ?? skill.m_englishName);
                localization.AddWord(skill.Description.Key, skill.Description.Get(language) ?? skill.m_englishName);
            }
        }

        [HarmonyPatch(typeof(Localization), nameof(Localization.SetupLanguage))]
        private static class LanguagePatch
        {
            private static void Postfix(Localization __instance) => AddWords(__instance);
        }

        /// <summary>Makes each skill known to the game's skill list, once per list.</summary>
        [HarmonyPatch(typeof(Skills), nameof(Skills.Awake))]
        private static class SkillsAwakePatch
        {
            private static void Postfix(Skills __instance)
            {
                foreach (var skill in AllSkills.Where(s => __instance.GetSkillDef(s.m_type) == null))
                    __instance.m_skills.Add(new Skills.SkillDef
                    {
                        m_skill = skill.m_type,
                        m_icon = skill.m_icon,
                        m_description = "$" + skill.Description.Key,
                    });
            }
        }
    }

    /// <summary>A localization key and its text in each language set; English stands in for a missing language.</summary>
    public class LocalizeKey
    {
        private readonly Dictionary<string, string> m_texts = new();
        public readonly string Key;

        public LocalizeKey(string key) => Key = key;

        internal string Get(string language) =>
            m_texts.TryGetValue(language, out var text) || m_texts.TryGetValue("English", out text) ? text : null;

        private LocalizeKey Set(string language, string text)
        {
            m_texts[language] = text;
            Skill.AddWords(Localization.instance);
            return this;
        }

        public LocalizeKey English(string text) => Set("English", text);
        public LocalizeKey Italian(string text) => Set("Italian", text);
        public LocalizeKey Spanish(string text) => Set("Spanish", text);
        public LocalizeKey French(string text) => Set("French", text);
        public LocalizeKey Polish(string text) => Set("Polish", text);
        public LocalizeKey Chinese(string text) => Set("Chinese", text);
        public LocalizeKey Thai(string text) => Set("Thai", text);
        public LocalizeKey Russian(string text) => Set("Russian", text);
        public LocalizeKey German(string text) => Set("German", text);
        public LocalizeKey Portuguese_European(string text) => Set("Portuguese_European", text);
        public LocalizeKey Portuguese_Brazilian(string text) => Set("Portuguese_Brazilian", text);
        public LocalizeKey Korean(string text) => Set("Korean", text);
        public LocalizeKey Ukrainian(string text) => Set("Ukrainian", text);
    }
}

// Replacement of the LocalizationManager helper library: reads the mod's translation files (YAML
// maps of key: text, embedded or "<ModName>.<Language>.yml" in the loader's folders) and gives the
// selected language's words, English where one is missing, to the game's localization.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Bootstrap;
using HarmonyLib;
using YamlDotNet.Serialization;

namespace LocalizationManager
{
    public static class Localizer
    {
        private static readonly Dictionary<string, Dictionary<string, string>> Languages = new();

        /// <summary>Reads the translation files again and adds the selected language's words.</summary>
        public static void Load()
        {
            Languages.Clear();
            var assembly = Assembly.GetExecutingAssembly();
            foreach (string resource in assembly.GetManifestResourceNames().Where(n => n.Contains(".translations.") && n.EndsWith(".yml")))
            {
                string language = resource.Substring(resource.LastIndexOf(".translations.") + ".translations.".Length)[..^".yml".Length];
                using var reader = new StreamReader(assembly.GetManifestResourceStream(resource)!);
                Read(language, reader.ReadToEnd());
            }

            string modName = Chainloader.PluginInfos.Values.First(p => p.Instance != null && p.Instance.GetType().Assembly == assembly).Metadata.Name;
            foreach (string folder in new[] { Paths.PluginPath, Paths.ConfigPath }.Where(Directory.Exists))
                foreach (string file in Directory.GetFiles(folder, modName + ".*.yml", SearchOption.AllDirectories))
                {
                    string language = Path.GetFileNameWithoutExtension(file)[(modName.Length + 1)..];
                    Read(language, File.ReadAllText(file));
                }

            AddWords(Localization.instance);
        }

        private static void Read(string language, string yaml)
        {
            var words = new DeserializerBuilder().Build().Deserialize<Dictionary<string, string>>(yaml);
            if (words == null) return;
            if (!Languages.TryGetValue(language, out var known)) Languages[language] = known = new Dictionary<string, string>();
            foreach (var word in words) known[word.Key] = word.Value;
        }

        private static void AddWords(Localization localization)
        {
            var words = new Dictionary<string, string>(Languages.GetValueOrDefault("English") ?? new Dictionary<string, string>());
            foreach (var word in Languages.GetValueOrDefault(localization.GetSelectedLanguage()) ?? new Dictionary<string, string>())
                words[word.Key] = word.Value;
            foreach (var word in words) localization.AddWord(word.Key, word.Value);
        }

        [HarmonyPatch(typeof(Localization), nameof(Localization.SetupLanguage))]
        private static class LanguagePatch
        {
            private static void Postfix(Localization __instance) => AddWords(__instance);
        }
    }
}

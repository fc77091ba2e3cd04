// Stand-in for the plug-in loader (BepInEx): plug-in attributes and base class, the loader's
// folders and plug-in list, config files and log sources. Only the members the mod and the
// helper-library replacements call. Not the loader's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        /// <summary>
        /// Version stays the string it was given in this stub, unlike BepInEx, where the
        /// attribute's Version is a System.Version parsed from that string.
        /// </summary>
        public string Version { get; }
        public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; this.Name = Name; this.Version = Version; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency = 1, SoftDependency = 2 }
        public string DependencyGUID { get; }
        public DependencyFlags Flags { get; }
        public BepInDependency(string DependencyGUID, DependencyFlags Flags = DependencyFlags.HardDependency) { this.DependencyGUID = DependencyGUID; this.Flags = Flags; }
    }

    /// <summary>The loader's folders, set by the loader before any plug-in loads.</summary>
    public static class Paths
    {
        public static string ConfigPath { get; set; }
        public static string PluginPath { get; set; }
    }

    public class PluginInfo
    {
        public BepInPlugin Metadata { get; internal set; }
        public BaseUnityPlugin Instance { get; internal set; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        public PluginInfo Info { get; }
        public ConfigFile Config { get; }
        protected ManualLogSource Logger { get; }

        protected BaseUnityPlugin()
        {
            var metadata = GetType().GetCustomAttribute<BepInPlugin>();
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, metadata.GUID + ".cfg"), false);
            Logger = new ManualLogSource(metadata.Name);
            Info = new PluginInfo { Metadata = metadata, Instance = this };
            Chainloader.PluginInfos[metadata.GUID] = Info;
        }
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static Dictionary<string, PluginInfo> PluginInfos { get; } = new();
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// Only three of BepInEx's log levels are here; the library also has None, Fatal, Message,
    /// Debug and All.
    /// </summary>
    public enum LogLevel { Error = 2, Warning = 4, Info = 16 }

    public class ManualLogSource
    {
        public string SourceName { get; }
        public ManualLogSource(string sourceName) => SourceName = sourceName;
        /// <summary>
        /// In this stub each message is written straight to the console, unlike BepInEx, where a
        /// log source raises its log event and the registered listeners write the message.
        /// </summary>
        public void Log(LogLevel level, object data) => Console.WriteLine($"[{level,-7}:{SourceName,10}] {data}");
        public void LogError(object data) => Log(LogLevel.Error, data);
        public void LogWarning(object data) => Log(LogLevel.Warning, data);
        public void LogInfo(object data) => Log(LogLevel.Info, data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDefinition : IEquatable<ConfigDefinition>
    {
        public string Section { get; }
        public string Key { get; }
        public ConfigDefinition(string section, string key) { Section = section; Key = key; }
        public bool Equals(ConfigDefinition other) => other != null && Section == other.Section && Key == other.Key;
        public override bool Equals(object obj) => Equals(obj as ConfigDefinition);
        public override int GetHashCode() => HashCode.Combine(Section, Key);
        public override string ToString() => Section + "." + Key;
    }

    public class ConfigDescription
    {
        public string Description { get; }
        public ConfigDescription(string description) => Description = description;
        public static ConfigDescription Empty { get; } = new("");
    }

    public sealed class SettingChangedEventArgs : EventArgs
    {
        public ConfigEntryBase ChangedSetting { get; }
        public SettingChangedEventArgs(ConfigEntryBase changedSetting) => ChangedSetting = changedSetting;
    }

    public abstract class ConfigEntryBase
    {
        public ConfigFile ConfigFile { get; }
        public ConfigDefinition Definition { get; }
        public ConfigDescription Description { get; }
        public Type SettingType { get; }
        public object DefaultValue { get; }
        public abstract object BoxedValue { get; set; }

        protected ConfigEntryBase(ConfigFile configFile, ConfigDefinition definition, Type settingType, object defaultValue, ConfigDescription description)
        {
            ConfigFile = configFile;
            Definition = definition;
            SettingType = settingType;
            DefaultValue = defaultValue;
            Description = description ?? ConfigDescription.Empty;
        }

        public string GetSerializedValue() => Convert.ToString(BoxedValue, CultureInfo.InvariantCulture);

        public void SetSerializedValue(string value)
        {
            try
            {
                BoxedValue = SettingType.IsEnum ? Enum.Parse(SettingType, value.Trim(), true) : Convert.ChangeType(value.Trim(), SettingType, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException or ArgumentException or OverflowException)
            {
                Console.WriteLine($"[Warning:     Config] {Definition}: \"{value}\" is not a {SettingType.Name}; kept {GetSerializedValue()}");
            }
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T m_value;
        public event EventHandler SettingChanged;

        internal ConfigEntry(ConfigFile configFile, ConfigDefinition definition, T defaultValue, ConfigDescription description)
            : base(configFile, definition, typeof(T), defaultValue, description) => m_value = defaultValue;

        public T Value
        {
            get => m_value;
            set
            {
                if (Equals(m_value, value)) return;
                m_value = value;
                SettingChanged?.Invoke(this, EventArgs.Empty);
                ConfigFile.OnSettingChanged(this);
            }
        }

        public override object BoxedValue { get => Value; set => Value = (T)value; }
    }

    /// <summary>A config file of "[Section]" headers and "Key = Value" lines, with "#" comments.</summary>
    public class ConfigFile
    {
        private readonly Dictionary<ConfigDefinition, ConfigEntryBase> m_entries = new();
        private readonly Dictionary<ConfigDefinition, string> m_orphans = new();
        private bool m_reloading;

        public string ConfigFilePath { get; }
        public bool SaveOnConfigSet { get; set; } = true;
        public event EventHandler<SettingChangedEventArgs> SettingChanged;

        public ConfigFile(string configPath, bool saveOnInit)
        {
            ConfigFilePath = configPath;
            if (File.Exists(configPath)) Reload();
            else if (saveOnInit) Save();
        }

        public ConfigEntryBase this[ConfigDefinition key] => m_entries[key];

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null) =>
            Bind(new ConfigDefinition(section, key), defaultValue, configDescription);

        public ConfigEntry<T> Bind<T>(ConfigDefinition configDefinition, T defaultValue, ConfigDescription configDescription = null)
        {
            if (m_entries.TryGetValue(configDefinition, out var existing)) return (ConfigEntry<T>)existing;
            var entry = new ConfigEntry<T>(this, configDefinition, defaultValue, configDescription);
            m_entries[configDefinition] = entry;
            if (m_orphans.Remove(configDefinition, out var text))
            {
                m_reloading = true;
                entry.SetSerializedValue(text);
                m_reloading = false;
            }
            if (SaveOnConfigSet) Save();
            return entry;
        }

        /// <summary>Reads the file again; each bound entry takes the value written there.</summary>
        public void Reload()
        {
            m_reloading = true;
            try
            {
                string section = "";
                foreach (var raw in File.ReadAllLines(ConfigFilePath))
                {
                    var line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith('#')) continue;
                    if (line.StartsWith('[') && line.EndsWith(']')) { section = line[1..^1]; continue; }
                    var parts = line.Split('=', 2);
                    if (parts.Length != 2) continue;
                    var definition = new ConfigDefinition(section, parts[0].Trim());
                    if (m_entries.TryGetValue(definition, out var entry)) entry.SetSerializedValue(parts[1]);
                    else m_orphans[definition] = parts[1];
                }
            }
            finally { m_reloading = false; }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath)!);
            var lines = new List<string>();
            var all = m_entries.Keys.Select(d => (d, m_entries[d].GetSerializedValue(), m_entries[d]))
                .Concat(m_orphans.Select(o => (o.Key, o.Value.Trim(), (ConfigEntryBase)null)));
            foreach (var group in all.GroupBy(e => e.Item1.Section).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                lines.Add($"[{group.Key}]");
                lines.Add("");
                foreach (var (definition, value, entry) in group)
                {
                    if (entry != null)
                    {
                        if (entry.Description.Description.Length > 0) lines.Add("## " + entry.Description.Description);
                        lines.Add($"# Setting type: {entry.SettingType.Name}");
                        lines.Add($"# Default value: {Convert.ToString(entry.DefaultValue, CultureInfo.InvariantCulture)}");
                    }
                    lines.Add($"{definition.Key} = {value}");
                    lines.Add("");
                }
            }
            // Written whole, then put in place, so a reader never sees half a file.
            File.WriteAllLines(ConfigFilePath + ".tmp", lines);
            File.Move(ConfigFilePath + ".tmp", ConfigFilePath, true);
        }

        internal void OnSettingChanged(ConfigEntryBase entry)
        {
            SettingChanged?.Invoke(this, new SettingChangedEventArgs(entry));
            if (SaveOnConfigSet && !m_reloading) Save();
        }
    }
}

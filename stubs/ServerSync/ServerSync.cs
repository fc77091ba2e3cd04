// Replacement of the ServerSync helper library: config entries registered as synchronized keep the
// value of the source of truth while the locking entry is on. There is no network here: a local
// change to a synchronized entry is undone while locked, unless this game is the server or an admin.
using System;
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        public readonly string Name;
        private readonly Dictionary<ConfigEntryBase, object> m_entries = new();
        private ConfigEntryBase m_lockingConfig;
        private Func<bool> m_wasLocked = () => false;

        public ConfigSync(string name) => Name = name;

        public bool IsSourceOfTruth => !ZNet.instance || ZNet.instance.IsServer();

        public bool IsLocked => m_lockingConfig != null && Convert.ToInt32(m_lockingConfig.BoxedValue) != 0;

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            if (m_entries.TryGetValue(configEntry, out var known)) return (SyncedConfigEntry<T>)known;
            var synced = new SyncedConfigEntry<T> { m_accepted = configEntry.Value };
            m_entries[configEntry] = synced;
            configEntry.SettingChanged += (_, _) =>
            {
                if (synced.SynchronizedConfig && m_wasLocked() && !IsSourceOfTruth && !ZNet.instance.LocalPlayerIsAdminOrHost())
                    configEntry.Value = synced.m_accepted;
                else
                    synced.m_accepted = configEntry.Value;
            };
            return synced;
        }

        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig) where T : IConvertible
        {
            var synced = AddConfigEntry(lockingConfig);
            m_lockingConfig = lockingConfig;
            // The lock as last accepted, so that a change of the lock itself is judged by the lock before it.
            m_wasLocked = () => Convert.ToInt32(synced.m_accepted) != 0;
        }
    }

    public class SyncedConfigEntry<T>
    {
        public bool SynchronizedConfig { get; set; } = true;
        internal T m_accepted;
    }
}

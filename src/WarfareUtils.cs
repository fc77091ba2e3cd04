// The mod's shared helpers for its status effects: the weapon of the local player's current
// attack, and the routing of an effect's sounds to the game's sound-effects mixer.
using UnityEngine;

namespace Warfare_StatusEffects
{
    public static class WarfareUtils
    {
        /// <summary>
        /// The prefab name of the weapon in the local player's current attack; false when there
        /// is no local player, attack, weapon or prefab.
        /// </summary>
        public static bool TryGetAttackWeapon(out string weaponName)
        {
            weaponName = null;
            Player player = Player.m_localPlayer;
            if (!player || player.m_currentAttack == null || player.m_currentAttack.m_weapon == null) return false;
            GameObject prefab = player.m_currentAttack.m_weapon.m_dropPrefab;
            if (!prefab) return false;
            weaponName = prefab.name;
            return true;
        }

        /// <summary>
        /// Sends every audio source of the effect, inactive ones included, to the game's
        /// sound-effects mixer.
        /// </summary>
        public static void FixVfxAudioMixer(GameObject vfx)
        {
            if (!vfx || !AudioMan.instance) return;
            foreach (AudioSource source in vfx.GetComponentsInChildren<AudioSource>(true))
            {
                source.outputAudioMixerGroup = AudioMan.instance.m_sfxMixer;
            }
        }
    }
}

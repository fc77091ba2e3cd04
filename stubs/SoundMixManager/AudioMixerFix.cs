// Replacement of the SoundMixManager helper library: once the game's audio manager and prefabs
// exist, every audio source of the prefabs that has no mixer group plays through the game's
// sound-effects group.
using System.Linq;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace SoundMixManager
{
    public static class AudioMixerFix
    {
        private static ManualLogSource m_logger;

        public static void Init(ManualLogSource logger) => m_logger = logger;

        [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
        private static class ZNetSceneAwakePatch
        {
            private static void Postfix(ZNetScene __instance)
            {
                if (m_logger == null || !AudioMan.instance) return;
                int sources = 0, prefabs = 0;
                foreach (GameObject prefab in __instance.m_prefabs.Where(p => p))
                {
                    var unrouted = prefab.GetComponentsInChildren<AudioSource>(true).Where(s => !s.outputAudioMixerGroup).ToArray();
                    foreach (var source in unrouted) source.outputAudioMixerGroup = AudioMan.instance.m_sfxMixer;
                    sources += unrouted.Length;
                    if (unrouted.Length > 0) prefabs++;
                }
                m_logger.LogInfo($"Routed {sources} audio sources on {prefabs} prefabs to the sound-effects mixer group");
            }
        }
    }
}

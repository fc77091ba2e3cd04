// Replacement of the animation part of the KG_Managers helper library: sets of replacement
// animation clips from the mod's bundle, each standing in for the player animator's clip of the
// same name once the local player is set up.
using System.Collections.Generic;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace KG_Managers
{
    public static class AnimationReplaceManager
    {
        private static readonly ManualLogSource Log = new("Warfare.Animations");
        private static readonly List<AnimationClip> Clips = new();

        /// <summary>Loads each named clip of the set from the bundle, in the order given.</summary>
        public static void AddAnimationSet(string bundleName, params string[] animationNames)
        {
            var bundle = ItemManager.PrefabManager.RegisterAssetBundle(bundleName);
            foreach (string name in animationNames)
            {
                var clip = bundle.LoadAsset<AnimationClip>(name);
                if (clip) Clips.Add(clip);
                else Log.LogWarning($"Animation {name} not found in asset bundle {bundleName}");
            }
        }

        [HarmonyPatch(typeof(Player), nameof(Player.SetLocalPlayer))]
        private static class SetLocalPlayerPatch
        {
            private static void Postfix(Player __instance)
            {
                var animator = __instance.m_animator;
                if (!animator || Clips.Count == 0) return;
                var overrides = new AnimatorOverrideController(animator.runtimeAnimatorController);
                foreach (var clip in Clips) overrides[clip.name] = clip;
                animator.runtimeAnimatorController = overrides;
            }
        }
    }
}

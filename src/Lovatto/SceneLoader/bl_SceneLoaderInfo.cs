/*
 * Serializable data for one loadable scene, with its scene name, display name, description and
 * background sprites, editable in the Unity Inspector.
 */
using UnityEngine;

namespace Lovatto.SceneLoader
{
    [System.Serializable]
    public class bl_SceneLoaderInfo 
    {
        [Header("References")]
        public Sprite[] Backgrounds;

        [Header("Settings")]
        public string SceneName = "Scene Name";
        public string DisplayName = "Display Name";
        [TextArea(3, 7)]
        public string Description = string.Empty;
    }
}

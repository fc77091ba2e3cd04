// The mod's sprite loading: icons are PNG files embedded in the mod's assembly.
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Warfare.Util
{
    public static class Functions
    {
        /// <summary>
        /// The sprite of the embedded PNG whose resource name ends with "." + fileName, over the
        /// whole texture.
        /// </summary>
        public static Sprite loadSprite(string fileName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string resourceName = assembly.GetManifestResourceNames().First(name => name.EndsWith("." + fileName));
            using Stream stream = assembly.GetManifestResourceStream(resourceName);
            using MemoryStream memory = new MemoryStream();
            stream.CopyTo(memory);

            Texture2D texture = new Texture2D(2, 2);
            texture.LoadImage(memory.ToArray());
            return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
        }
    }
}

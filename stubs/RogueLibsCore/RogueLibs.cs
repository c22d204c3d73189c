// Working replacement of the RogueLibsCore modding library: the registry of a mod's names, items and
// unlocks. The first use hooks the game (GameHooks) so that what is registered reaches it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace RogueLibsCore
{
    public static class RogueLibs
    {
        internal static readonly Dictionary<string, CustomNameInfo> Names = new Dictionary<string, CustomNameInfo>();
        internal static readonly Dictionary<string, ItemEntry> Items = new Dictionary<string, ItemEntry>();
        internal static readonly List<UnlockWrapper> Unlocks = new List<UnlockWrapper>();

        static RogueLibs()
        {
            GameHooks.Apply();
        }

        /// <summary>Runs each [RLSetup] method of the calling assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadFromAssembly()
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            foreach (Type type in assembly.GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.IsDefined(typeof(RLSetupAttribute)))
                    {
                        method.Invoke(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// This returns the info it was given, whereas RogueLibs returns a CustomName object for
        /// it; a second call for the same name and type replaces the earlier text.
        /// </summary>
        public static CustomNameInfo CreateCustomName(string name, string type, CustomNameInfo info)
        {
            Names[type + "\n" + name] = info;
            return info;
        }

        public static ItemBuilder CreateCustomItem<T>() where T : CustomItem, new()
        {
            var entry = new ItemEntry
            {
                Name = typeof(T).Name,
                Type = typeof(T),
                Categories = typeof(T).GetCustomAttributes<ItemCategoriesAttribute>().SelectMany(a => a.Categories).ToArray(),
            };
            Items[entry.Name] = entry;
            return new ItemBuilder(entry);
        }

        public static UnlockBuilder CreateCustomUnlock(MutatorUnlock unlock)
        {
            Unlocks.Add(unlock);
            return new UnlockBuilder(unlock);
        }

        internal static bool TryGetName(string name, string type, out CustomNameInfo info) => Names.TryGetValue(type + "\n" + name, out info);

        internal class ItemEntry
        {
            public string Name;
            public Type Type;
            public string[] Categories;
            public Sprite Sprite;
        }
    }

    public static class RogueUtilities
    {
        public static Sprite ConvertToSprite(byte[] rawData, float pixelsPerUnit = 64f)
        {
            var texture = new Texture2D(2, 2);
            texture.LoadImage(rawData);
            return Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f), pixelsPerUnit);
        }
    }
}

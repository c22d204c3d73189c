// Stand-in for the BepInEx mod loader: the loader's part. It lays out BepInEx/plugins and BepInEx/config
// under the game's folder, loads each plug-in DLL found in BepInEx/plugins and creates every
// [BepInPlugin] class in it as a component on a new GameObject, which runs its Awake as Unity does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static string ConfigPath { get; private set; } = Path.Combine("BepInEx", "config");

        public static string PluginPath { get; private set; } = Path.Combine("BepInEx", "plugins");

        public static void Initialize(string gameRootPath)
        {
            ConfigPath = Path.Combine(gameRootPath, "BepInEx", "config");
            PluginPath = Path.Combine(gameRootPath, "BepInEx", "plugins");
            Directory.CreateDirectory(ConfigPath);
            Directory.CreateDirectory(PluginPath);
        }

        public static void Start()
        {
            foreach (string path in Directory.GetFiles(PluginPath, "*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(path).GetTypes().Where(t => typeof(BaseUnityPlugin).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    BepInPlugin info = type.GetCustomAttribute<BepInPlugin>();
                    if (info != null)
                    {
                        new GameObject(info.Name).AddComponent(type);
                    }
                }
            }
        }
    }
}

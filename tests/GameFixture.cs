using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace ZaldatoNPCPMod.Tests
{
    /// <summary>Loads the plug-in once for the run, as the host does, into a game folder of its own.</summary>
    public sealed class GameFixture
    {
        public GameFixture()
        {
            GameRoot = Path.Combine(Path.GetTempPath(), "npcp-tests-" + Guid.NewGuid().ToString("N"));
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Example.Program.LoadPlugins(GameRoot);
        }

        public string GameRoot { get; }

        public string ConfigFile => Path.Combine(GameRoot, "BepInEx", "config", "Zaldato.streetsofrogue.NPCPrefixes.cfg");
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}

/*
 * Gives the tests one shared loaded plug-in and helpers for building game situations. GameFixture
 * puts the stubs folder at the front of PATH, loads the plug-ins once into a fresh temporary game
 * folder, and deletes that folder when disposed. GameCollection lets every class marked
 * [Collection("Game")] share that single instance. TestGame builds floors, agents and players
 * in-process through the example host. Its Launch method instead runs the host as a separate mono
 * process with its own settings file and parses the NPC lines the host prints.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace ZaldatoNPCPMod.Tests
{
    /// <summary>Loads the plug-in once for the run, as the host does, into a game folder of its own.</summary>
    public sealed class GameFixture : IDisposable
    {
        public GameFixture()
        {
            GameRoot = Path.Combine(Path.GetTempPath(), "npcp-tests-" + Guid.NewGuid().ToString("N"));
            // The stubs folder goes ahead of the existing PATH, so programs started by name are
            // looked for there first.
            Environment.SetEnvironmentVariable("PATH", TestGame.Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // LoadTests expects this call to have written the settings file at ConfigFile, with
            // every setting at its default.
            Example.Program.LoadPlugins(GameRoot);
        }

        public string GameRoot { get; }

        public string ConfigFile => Path.Combine(GameRoot, "BepInEx", "config", "Zaldato.streetsofrogue.NPCPrefixes.cfg");

        /// <summary>
        /// Removes the whole temporary game folder recursively, including anything the tests wrote
        /// there, such as notepad.log.
        /// </summary>
        public void Dispose() => Directory.Delete(GameRoot, true);
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }

    /// <summary>Floors of the game stand-in, made as the example host makes them.</summary>
    public static class TestGame
    {
        /// <summary>
        /// Resolves to a stubs folder four directories above the folder that holds the test
        /// binaries.
        /// </summary>
        public static string Stubs => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));

        public static GameController Floor(int floor, params string[] mutators) => Example.Program.NewFloor(floor, mutators);

        public static Agent Spawn(GameController gc, string agentType, float x = 0f, float y = 0f) => gc.spawnerMain.SpawnAgent(new Vector3(x, y, 0f), null, agentType);

        /// <summary>
        /// Spawns a Hacker, marks it as player 1 and registers it as the controller's playerAgent.
        /// </summary>
        public static Agent Player(GameController gc)
        {
            Agent player = Spawn(gc, "Hacker");
            player.isPlayer = 1;
            gc.playerAgent = player;
            return player;
        }

        /// <summary>Launches the example host in a copy of this folder with the given settings file; its NPC lines as (agentName, gaveBlood, agentRealName, healthMax).</summary>
        public static List<(string Name, int GaveBlood, string RealName, float HealthMax)> Launch(string settings, params string[] args)
        {
            // Each launch gets its own folder, so its settings file cannot leak into another
            // launch or into the shared fixture.
            string root = Path.Combine(Path.GetTempPath(), "npcp-launch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "BepInEx", "config"));
            // Only top-level files are copied, so the host runs beside the test's own assemblies.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.*"))
            {
                File.Copy(file, Path.Combine(root, Path.GetFileName(file)));
            }
            File.WriteAllText(Path.Combine(root, "BepInEx", "config", "Zaldato.streetsofrogue.NPCPrefixes.cfg"), settings);
            // Arguments are joined with single spaces and are not quoted.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(root, "Example.exe") + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            var npcs = new List<(string, int, string, float)>();
            using (Process process = Process.Start(start))
            {
                // A matching line starts with the agent name, then gaveBlood with an integer, then
                // healthMax with a token. Anything may follow up to speed, an integer and two
                // spaces; the real name runs from there to the end of the line. For example, "Cop
                // gaveBlood 7 healthMax 25 x speed 3  Healthy Cop" yields ("Cop", 7, "Healthy
                // Cop", 25).
                foreach (Match m in Regex.Matches(process.StandardOutput.ReadToEnd(), @"^(\S+)\s+gaveBlood\s+(-?\d+)\s+healthMax\s+(\S+).*speed\s+-?\d+  (.*)$", RegexOptions.Multiline))
                {
                    // With Multiline, $ matches before \n, so a Windows \r stays in group 4 until
                    // TrimEnd removes it. float.Parse uses the current culture.
                    npcs.Add((m.Groups[1].Value, int.Parse(m.Groups[2].Value), m.Groups[4].Value.TrimEnd('\r'), float.Parse(m.Groups[3].Value)));
                }
                // All output is read before waiting, so the process cannot block on a full output
                // pipe.
                process.WaitForExit();
            }
            Directory.Delete(root, true);
            return npcs;
        }
    }
}

// The host's part: lays out a BepInEx folder beside this program with the built plug-in in it, loads
// the plug-in as BepInEx does, then plays one floor of the game stand-in and prints its NPCs.
// Usage: Example [floor] [mutator ...], e.g. Example 3 CM[MNPCP]
using System;
using System.IO;
using System.Linq;
using BepInEx.Bootstrap;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        private static readonly string[] NpcKinds = { "Hobo", "Cop", "Gangster", "Bartender", "Mafia", "Worker", "Gorilla", "Mayor" };

        public static void Main(string[] args)
        {
            int floor = args.Length > 0 ? int.Parse(args[0]) : 1;
            LoadPlugins(AppDomain.CurrentDomain.BaseDirectory);
            PlayFloor(floor, args.Skip(1).ToArray());
        }

        /// <summary>Lays out BepInEx/plugins (with the built plug-in) and BepInEx/config under the game's folder and loads the plug-ins.</summary>
        public static void LoadPlugins(string gameRoot)
        {
            Chainloader.Initialize(gameRoot);
            string built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZaldatoNPCPMod.dll");
            File.Copy(built, Path.Combine(Chainloader.PluginPath, "ZaldatoNPCPMod.dll"), true);
            Chainloader.Start();
        }

        /// <summary>Compiled after the plug-in's patches are in, as the game's code is in Unity.</summary>
        private static void PlayFloor(int floor, string[] mutators)
        {
            GameController gc = NewFloor(floor, mutators);
            gc.playerAgent = gc.spawnerMain.SpawnAgent(new Vector3(1f, 1f, 0f), null, "Hacker");
            gc.playerAgent.isPlayer = 1;
            for (int i = 0; i < NpcKinds.Length; i++)
            {
                gc.spawnerMain.SpawnAgent(new Vector3(5f + 3f * i, 10f, 0f), null, NpcKinds[i]);
            }
            SetupLevel(gc);
            RunFrames(gc, 50);

            Console.WriteLine("Floor " + floor + (mutators.Length > 0 ? ", mutators: " + string.Join(" ", mutators) : ""));
            foreach (Agent agent in gc.agentList.Where(a => a.isPlayer == 0))
            {
                Console.WriteLine(string.Format("{0,-20} gaveBlood {1,2}  healthMax {7,6}  strength {2,2} endurance {3,3} accuracy {4,2} speed {5,2}  {6}",
                    agent.agentName, agent.gaveBlood, agent.strengthStatMod, agent.enduranceStatMod, agent.accuracyStatMod, agent.speedStatMod, agent.agentRealName, agent.healthMax));
            }
        }

        /// <summary>A new floor of the game: its controller, services and elevators, with the floor number and mutators as the menus set them.</summary>
        public static GameController NewFloor(int floor, params string[] mutators)
        {
            var random = new GameObject("ScriptObject").AddComponent<RandomSelection>();
            var gameObject = new GameObject("GameController");
            GameController gc = gameObject.AddComponent<GameController>();
            gc.rnd = random;
            gc.nameDB = gameObject.AddComponent<NameDB>();
            gc.tileInfo = gameObject.AddComponent<TileInfo>();
            gc.audioHandler = gameObject.AddComponent<AudioHandler>();
            gc.spawnerMain = gameObject.AddComponent<SpawnerMain>();
            gc.spawnerMain.gc = gc;
            gc.sessionDataBig.curLevel = floor;
            gc.levelTheme = Math.Min((floor - 1) / 3, 5);
            gc.sessionDataBig.challenges.AddRange(mutators);
            gc.elevatorUp = NewElevator(gc, 0, new Vector3(0f, 0f, 0f));
            gc.elevatorDown = NewElevator(gc, 1, new Vector3(40f, 40f, 0f));
            return gc;
        }

        /// <summary>The level's last setup stage, once its agents are placed.</summary>
        public static void SetupLevel(GameController gc)
        {
            var loadLevel = gc.gameObject.AddComponent<LoadLevel>();
            loadLevel.gc = gc;
            loadLevel.SetupMore4();
        }

        /// <summary>Runs the agents' fixed frames.</summary>
        public static void RunFrames(GameController gc, int frames)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                foreach (Agent agent in gc.agentList.ToArray())
                {
                    agent.AgentFixedUpdate();
                }
                gc.timeSinceLoad += Time.deltaTime;
            }
        }

        private static Elevator NewElevator(GameController gc, int location, Vector3 position)
        {
            var elevator = new GameObject("Elevator").AddComponent<Elevator>();
            elevator.gc = gc;
            elevator.elevatorLocation = location;
            elevator.transform.position = position;
            return elevator;
        }
    }
}

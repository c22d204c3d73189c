/*
 * Checks what loading the plug-in leaves behind: a settings file holding its default entries, the
 * mod's status effects, and names in the game's languages. It also checks that a settings file
 * edited before a launch is read by a freshly launched host.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace ZaldatoNPCPMod.Tests
{
    [Collection("Game")]
    public class LoadTests
    {
        private readonly GameFixture game;

        public LoadTests(GameFixture game)
        {
            this.game = game;
        }

        [Fact]
        public void LoadWritesEverySettingWithItsDefaultAndPatchesTheGame()
        {
            string[] lines = File.ReadAllLines(game.ConfigFile);
            Assert.Contains("Percentage mode enabled = false", lines);
            Assert.Contains("Boss prefix amount = 1", lines);
            Assert.Contains("Prefix stack amount = 1", lines);
            // Exactly 85 prefix percentage lines must default to 0, so adding or removing a prefix
            // changes this count.
            Assert.Equal(85, lines.Count(l => l.Contains("_Percentage = 0")));
            Assert.Contains("Prefix_Winter-Loving_Percentage = 0", lines);

            StatusEffects effects = new GameObject().AddComponent<StatusEffects>();
            // A time of 15 for the mod's Sick effect shows that the plug-in's changes to
            // StatusEffects are in place.
            Assert.Equal(15, effects.GetStatusEffectTime("Sick[MNPCP]"));
        }

        [Fact]
        public void EditedSettingsTakeEffectOnTheNextLaunch()
        {
            // After this launch, every NPC except the rule setter should carry the Healthy prefix
            // in front of its own name.
            var npcs = TestGame.Launch("[Percentage Mode]\nPercentage mode enabled = true\n[Prefix_Healthy]\nPrefix_Healthy_Percentage = 100\n", "3");

            // Exactly nine lines are expected, the rule setter among them; the check below leaves
            // the rule setter out.
            Assert.Equal(9, npcs.Count);
            Assert.All(npcs.Where(n => n.Name != "TalnotiaRule[MNPCP]"), n => Assert.EndsWith("Healthy " + n.Name, n.RealName));
        }

        [Fact]
        public void RegisteredNamesAnswerInTheGamesLanguage()
        {
            NameDB names = new GameObject().AddComponent<NameDB>();
            Assert.Equal("Scared", names.GetName("Scared[MNPCP]", "StatusEffect"));
            Assert.Equal("Boss Rush [MNPC Prefixes]", names.GetName("BossRush[MNPCP]", "Unlock"));
            Assert.Equal("Potassium Slip", names.GetName("ItemMNPCP_RelicBananaSlip", "Item"));

            // With Russian selected, the dialogue line still comes back in English, and the game's
            // own name Hobo comes back unchanged.
            names.language = "Russian";
            Assert.Equal("Напуганный", names.GetName("Scared[MNPCP]", "StatusEffect"));
            Assert.Equal("Калиевое скольжение", names.GetName("ItemMNPCP_RelicBananaSlip", "Item"));
            Assert.Equal("I can try opening the config file for you. For free.", names.GetName("ZaldatoPrefixesWorkerSay2", "Dialogue"));
            Assert.Equal("Hobo", names.GetName("Hobo", "Agent"));
        }
    }
}

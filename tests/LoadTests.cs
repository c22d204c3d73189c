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
            Assert.Equal(85, lines.Count(l => l.Contains("_Percentage = 0")));
            Assert.Contains("Prefix_Winter-Loving_Percentage = 0", lines);

            StatusEffects effects = new GameObject().AddComponent<StatusEffects>();
            Assert.Equal(15, effects.GetStatusEffectTime("Sick[MNPCP]"));
        }
    }
}

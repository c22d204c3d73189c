/*
 * Tests how the mod hands out prefixes and bosses, and how its effects, relics and mutators change
 * play. In-process tests build floors with TestGame, call the host's SetupLevel or RunFrames, and
 * read agent fields. Tests that need a different settings file run the host as a separate process
 * through TestGame.Launch and check the NPC lines it prints. Throughout, an agent counts as a boss
 * when its gaveBlood is 7 or more.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace ZaldatoNPCPMod.Tests
{
    [Collection("Game")]
    public class PrefixTests
    {
        /// <summary>
        /// Spawns count NPCs, alternating Hobo and Cop, 3 units apart along y = 10; for a count of
        /// 8 they stand at x = 0, 3, …, 21.
        /// </summary>
        private static List<Agent> Npcs(GameController gc, int count) =>
            Enumerable.Range(0, count).Select(i => TestGame.Spawn(gc, i % 2 == 0 ? "Hobo" : "Cop", 3f * i, 10f)).ToList();

        [Fact]
        public void BossFloorRollGivesOneBossAndPlacesTheRuleAgentAtTheDownElevator()
        {
            GameController gc = TestGame.Floor(3);
            Agent player = TestGame.Player(gc);
            List<Agent> npcs = Npcs(gc, 8);

            // Runs the level setup, which rolls prefixes for the spawned NPCs and places the rule
            // setter.
            Example.Program.SetupLevel(gc);

            // Exactly one of the eight must become a boss, and its prefixed real name must differ
            // from its agent name.
            Agent boss = Assert.Single(npcs, a => a.gaveBlood >= 7);
            Assert.NotEqual(boss.agentName, boss.agentRealName);
            Assert.True(boss.wontFlee);
            // The player must take no part in the roll.
            Assert.Equal(0, player.gaveBlood);
            Agent rule = Assert.Single(gc.agentList, a => a.agentName == "TalnotiaRule[MNPCP]");
            // The rule setter must stand exactly on the down elevator.
            Assert.Equal(gc.elevatorDown.curPosition, rule.curPosition);
            Assert.Equal("NPCP Rule Setter", rule.agentRealName);
        }

        [Fact]
        public void BossMutatorsDecideWhichFloorsHaveBosses()
        {
            // Floor 1 alone has no boss, BossRush gives floor 1 one, and NoBosses removes the boss
            // that floor 3 would otherwise get.
            GameController plainFloor = TestGame.Floor(1);
            GameController bossRush = TestGame.Floor(1, "BossRush[MNPCP]");
            GameController noBosses = TestGame.Floor(3, "NoBosses[MNPCP]");
            List<Agent> plainNpcs = Npcs(plainFloor, 8), rushNpcs = Npcs(bossRush, 8), noBossNpcs = Npcs(noBosses, 8);

            Example.Program.SetupLevel(plainFloor);
            Example.Program.SetupLevel(bossRush);
            Example.Program.SetupLevel(noBosses);

            Assert.DoesNotContain(plainNpcs, a => a.gaveBlood >= 7);
            Assert.Single(rushNpcs, a => a.gaveBlood >= 7);
            Assert.DoesNotContain(noBossNpcs, a => a.gaveBlood >= 7);
        }

        [Fact]
        public void DisabledBossPrefixesLeaveABossFloorWithoutBoss()
        {
            // With these three prefixes set to -1, no NPC on the floor may end up a boss.
            var npcs = TestGame.Launch("[Prefix_Slums-Expert]\nPrefix_Slums-Expert_Percentage = -1\n[Prefix_Slum-Leading]\nPrefix_Slum-Leading_Percentage = -1\n[Prefix_Slum-Destroying]\nPrefix_Slum-Destroying_Percentage = -1\n", "3");

            // Other prefixes may bring followers, so the floor holds at least the nine placed.
            Assert.True(npcs.Count >= 9);
            Assert.DoesNotContain(npcs, n => n.GaveBlood >= 7);
        }

        [Fact]
        public void StackAmountZeroLeavesEveryNpcAsItWas()
        {
            var npcs = TestGame.Launch("[Prefix Stacking]\nPrefix stack amount = 0\n", "3");

            Assert.Equal(9, npcs.Count);
            // The tuple comparison checks both at once: the real name equals the agent name, and
            // gaveBlood is 0.
            Assert.All(npcs.Where(n => n.Name != "TalnotiaRule[MNPCP]"), n => Assert.Equal((n.Name, 0), (n.RealName, n.GaveBlood)));
        }

        [Fact]
        public void EmBossHealthIsCutToAQuarterOnceWhenPrefixesStack()
        {
            // With stack amount 3 and the EM[MNPCP] mutator, every boss must end with a healthMax
            // of exactly 25.
            var npcs = TestGame.Launch("[Prefix Stacking]\nPrefix stack amount = 3\n", "3", "EM[MNPCP]");

            Assert.All(npcs.Where(n => n.GaveBlood >= 7), n => Assert.Equal(25f, n.HealthMax));
            // Without this check, the All check above would also pass when there is no boss at
            // all.
            Assert.Contains(npcs, n => n.GaveBlood >= 7);
        }

        [Fact]
        public void ChallengerModeSharpensNpcsEachFrameExceptWhilePaused()
        {
            GameController gc = TestGame.Floor(1, "CM[MNPCP]");
            Agent npc = TestGame.Spawn(gc, "Cop");

            // A timeScale of 0 stands for pause, and one frame must leave the NPC untouched.
            Time.timeScale = 0f;
            Example.Program.RunFrames(gc, 1);
            Assert.Equal((0, false), (npc.modMeleeSkill, npc.wontFlee));

            Time.timeScale = 1f;
            Example.Program.RunFrames(gc, 1);
            // A single unpaused frame must be enough to raise the skills to these values and set
            // wontFlee.
            Assert.Equal((2, 2, 3, true), (npc.modMeleeSkill, npc.modGunSkill, npc.modToughness, npc.wontFlee));
        }

        [Fact]
        public void CombatChangesApplyToDamageSpeedAndSwings()
        {
            GameController gc = TestGame.Floor(1);
            Agent attacker = TestGame.Spawn(gc, "Cop");
            Agent target = TestGame.Spawn(gc, "Hobo", 1f);
            // Strength 10, an equipped Sword and the Hero Sword relic together should make one
            // melee hit deal 25.
            attacker.SetStrength(10);
            attacker.inventory.EquipWeapon(attacker.inventory.AddItem("Sword"));
            attacker.inventory.AddItem("ItemMNPCP_RelicHeroSword");
            Melee melee = attacker.gameObject.AddComponent<Melee>();
            melee.agent = attacker;
            // This bullet of damage 10 is checked only after Toughened is added, and should then
            // deal 6.
            Bullet bullet = gc.spawnerMain.SpawnBullet(attacker.tr.position, bulletStatus.Normal, attacker);
            bullet.damage = 10;

            Assert.Equal(25, target.FindDamage(melee, false, false, false));
            target.statusEffects.AddStatusEffect("Toughened[MNPCP]");
            Assert.Equal(6, target.FindDamage(bullet, false, false, false));

            // Speed is read before Agile is added, so the expected value is 1.4 times the same
            // agent's own speed, compared to three decimal places.
            float speed = target.GetCurSpeed(false);
            target.statusEffects.AddStatusEffect("Agile[MNPCP]");
            Assert.Equal(speed * 1.4f, target.GetCurSpeed(false), 3);

            // Sick on the attacker should bring the swing animation speed to 0.5.
            attacker.statusEffects.AddStatusEffect("Sick[MNPCP]");
            melee.Attack(false);
            Assert.Equal(0.5f, melee.meleeContainerAnim.speed);
        }

        [Fact]
        public void BatRelicKeepsBatsWholeAndRavagingSoulTakesOneFromBullets()
        {
            GameController gc = TestGame.Floor(1);
            Agent shooter = TestGame.Spawn(gc, "Cop");
            shooter.inventory.AddItem("ItemMNPCP_RelicPureBat");
            InvItem bat = shooter.inventory.AddItem("BaseballBat", 50);
            InvItem knife = shooter.inventory.AddItem("Knife", 50);
            Agent soul = TestGame.Spawn(gc, "Hobo", 5f);
            soul.agentRealName = "Ravaging Soul";
            soul.gaveBlood = 7;

            // Depleting 5 from each weapon: the bat must stay at 50 because of the relic, and the
            // knife must fall to 45.
            shooter.inventory.DepleteMelee(5, bat);
            shooter.inventory.DepleteMelee(5, knife);
            Bullet bullet = gc.spawnerMain.SpawnBullet(shooter.tr.position, bulletStatus.Normal, shooter);
            bullet.damage = 30;
            // A bullet of damage 30 hitting an agent named Ravaging Soul with a boss gaveBlood
            // must take exactly 1 health.
            bullet.RayHit(soul);

            Assert.Equal((50, 45), (bat.invItemCount, knife.invItemCount));
            Assert.Equal(soul.healthMax - 1, soul.health);
        }

        [Fact]
        public void ModEffectsHaveTheirDurationsAndClasses()
        {
            GameController gc = TestGame.Floor(1);
            StatusEffects effects = TestGame.Spawn(gc, "Cop").statusEffects;

            // Each effect name is mapped to its time: Agile 30, ExplosionParasite 10, BossImmunity
            // 9999 and Chilled 3.
            Assert.Equal(new[] { 30, 10, 9999, 3 }, new[] { "Agile[MNPCP]", "ExplosionParasite[MNPCP]", "BossImmunity[MNPCP]", "Chilled[MNPCP]" }.Select(effects.GetStatusEffectTime));
            Assert.True(effects.isPositiveStatusEffect("Toughened[MNPCP]"));
            Assert.False(effects.isPositiveStatusEffect("Sick[MNPCP]"));
            // Chilled counts as an antidote effect, and Agile does not.
            Assert.True(effects.IsAntidoteEffect("Chilled[MNPCP]"));
            Assert.False(effects.IsAntidoteEffect("Agile[MNPCP]"));
        }

        [Fact]
        public void GrandImmunityBlocksSevereEffectsOnly()
        {
            GameController gc = TestGame.Floor(1);
            Agent immune = TestGame.Spawn(gc, "Cop");
            // BossImmunity is the effect this test treats as the grand immunity.
            immune.statusEffects.AddStatusEffect("BossImmunity[MNPCP]");

            // Confused and Tranquilized must be refused while Fast still applies.
            immune.statusEffects.AddStatusEffect("Confused", 5);
            immune.statusEffects.AddStatusEffect("Tranquilized");
            immune.statusEffects.AddStatusEffect("Fast", 5);

            Assert.False(immune.statusEffects.hasStatusEffect("Confused"));
            Assert.False(immune.statusEffects.hasStatusEffect("Tranquilized"));
            Assert.True(immune.statusEffects.hasStatusEffect("Fast"));
        }

        [Fact]
        public void ExplosionParasiteExplodesWhenRemovedOnDryLandOnly()
        {
            GameController gc = TestGame.Floor(1);
            Agent dry = TestGame.Spawn(gc, "Cop");
            Agent wet = TestGame.Spawn(gc, "Cop", 5f);
            // underWater marks the second Cop as not on dry land.
            wet.underWater = true;

            dry.statusEffects.AddStatusEffect("ExplosionParasite[MNPCP]");
            wet.statusEffects.AddStatusEffect("ExplosionParasite[MNPCP]");
            // Each removal is where the explosion may start, and only the dry agent's removal must
            // create one.
            dry.statusEffects.RemoveStatusEffect("ExplosionParasite[MNPCP]");
            wet.statusEffects.RemoveStatusEffect("ExplosionParasite[MNPCP]");

            // Find returns the latest object named Explosion, so an explosion from the wet agent
            // would be found here and fail the Same check.
            Explosion explosion = GameObject.Find("Explosion").GetComponent<Explosion>();
            Assert.Same(dry, explosion.agent);
            Assert.Equal(dry.tr.position, explosion.tr.position);
        }

        [Fact]
        public void MageAuraChillsNearbyHostilesAndNotAllies()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            // The player carries two Mage Aura relics.
            player.inventory.AddItem("ItemMNPCP_RelicMageAura", 2);
            Agent hostile = TestGame.Spawn(gc, "Cop", 1f);
            Agent ally = TestGame.Spawn(gc, "Hobo", 0f, 1f);
            Agent farHostile = TestGame.Spawn(gc, "Cop", 9f);
            // The near Cop at distance 1 and the far one at 9 are both hostile, and the Hobo at
            // distance 1 is aligned, so only distance and relationship set them apart.
            hostile.relationships.SetRel(player, "Hostile");
            farHostile.relationships.SetRel(player, "Hostile");
            ally.relationships.SetRel(player, "Aligned");

            // One frame must be enough for the aura to apply Chilled.
            Example.Program.RunFrames(gc, 1);

            Assert.True(hostile.statusEffects.hasStatusEffect("Chilled[MNPCP]"));
            Assert.False(ally.statusEffects.hasStatusEffect("Chilled[MNPCP]"));
            // The hostile 9 units away must lie outside the aura's reach.
            Assert.False(farHostile.statusEffects.hasStatusEffect("Chilled[MNPCP]"));
        }
    }
}

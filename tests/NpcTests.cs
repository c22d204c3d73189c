using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace ZaldatoNPCPMod.Tests
{
    [Collection("Game")]
    public class NpcTests
    {
        private readonly GameFixture game;

        public NpcTests(GameFixture game)
        {
            this.game = game;
        }

        [Fact]
        public void RelicMerchantIsSetUpOffersBuyAndStaysSilent()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);

            Agent merchant = TestGame.Spawn(gc, "RelicMerchant[MNPCP]");
            merchant.Interact(player);
            // This line must not be recorded, so the greeting from Interact stays the only entry
            // in lines.
            merchant.SayDialogue("FailedCheck[MNPCP]");

            Assert.Equal("Relic Merchant", merchant.agentRealName);
            Assert.True(merchant.statusEffects.hasStatusEffect("BossImmunity[MNPCP]"));
            // The special inventory must hold three relics in total, each in the Relic category.
            Assert.Equal(3, merchant.specialInvDatabase.InvItemList.Sum(i => i.invItemCount));
            Assert.All(merchant.specialInvDatabase.InvItemList, i => Assert.Contains("Relic[MNPCP]", i.Categories));
            // Buy must be the only button the merchant offers.
            Assert.Equal(new[] { "Buy" }, merchant.agentInteractions.buttons);
            string greeting = Assert.Single(merchant.lines);
            Assert.Contains(greeting, new[] { "Need some powerups?", "Wattsup?", "Hello. Want some powerups?", "Want some of my relics?", "A relic a floor keeps the tyrants away~" });
        }

        [Fact]
        public void RuleSettersDeathBringsAHostileCollapsedRuler()
        {
            GameController gc = TestGame.Floor(1);
            Agent npc = TestGame.Spawn(gc, "Cop");
            Agent rule = TestGame.Spawn(gc, "TalnotiaRule[MNPCP]", 4f);

            // Death is set up directly, with no killer passed.
            rule.statusEffects.SetupDeath(null, false, false);

            // Exactly one Collapsed agent must appear, placed at the rule setter's position.
            Agent collapsed = Assert.Single(gc.agentList, a => a.agentName == "Collapsed[MNPCP]");
            Assert.Equal("Collapsed Ruler", collapsed.agentRealName);
            Assert.Equal(rule.curPosition, collapsed.curPosition);
            // Hostility is checked both ways between the new agent and the Cop that was already on
            // the floor.
            Assert.Equal(relStatus.Hostile, npc.relationships.GetRelationship(collapsed).relTypeCode);
            Assert.Equal(relStatus.Hostile, collapsed.relationships.GetRelationship(npc).relTypeCode);
            Assert.Equal(255, collapsed.agentHitboxScript.legsColor.a);
            Assert.Equal("Easter egg found... BUT AT WHAT COST?", Assert.Single(collapsed.lines));
        }

        [Fact]
        public void HomeBaseWorkerSaysItsThreeLinesThenOpensTheSettingsFile()
        {
            GameController gc = TestGame.Floor(1);
            // The level is marked HomeBase before the home-base agents are spawned.
            gc.levelType = "HomeBase";
            Agent player = TestGame.Player(gc);
            var loadLevel = gc.gameObject.AddComponent<LoadLevel>();
            loadLevel.gc = gc;
            string log = Path.Combine(game.GameRoot, "notepad.log");
            // The test later expects the settings file's name to appear in this file once the
            // worker has tried to open it.
            Environment.SetEnvironmentVariable("NOTEPAD_LOG", log);

            loadLevel.HomeBaseAgentSpawns();
            Agent worker = Assert.Single(gc.agentList, a => a.agentName == "Worker");
            // Three interactions must give the three lines in order; the third also starts the
            // opening of the settings file.
            for (int i = 0; i < 3; i++)
            {
                worker.Interact(player);
            }

            Assert.Equal("<color=blue>Prefix Worker</color>", worker.agentRealName);
            Assert.Contains(worker, gc.quests.markedAgents);
            Assert.Empty(worker.agentInteractions.buttons);
            Assert.Equal(new[] { "Hello! You can adjust prefixes by accessing the config file.", "I can try opening the config file for you. For free.", "...Uh, did it work? If I couldn't open it, try looking in the BepInEx config folder." }, worker.lines);
            // The file may be opened asynchronously, so this polls up to 50 times at 100 ms, about
            // five seconds in all, for the log to appear.
            for (int wait = 0; wait < 50 && !File.Exists(log); wait++)
            {
                Thread.Sleep(100);
            }
            Assert.Contains("Zaldato.streetsofrogue.NPCPrefixes.cfg", File.ReadAllText(log));
        }

        [Fact]
        public void ChallengerModeLocksTheExitUntilTheBossKeyFromTheDeadBoss()
        {
            GameController gc = TestGame.Floor(3, "CM[MNPCP]");
            Agent player = TestGame.Player(gc);
            Agent boss = TestGame.Spawn(gc, "Cop", 2f);
            // The tests treat any agent with gaveBlood of 7 or more as a boss, so this Cop becomes
            // one.
            boss.gaveBlood = 7;
            Elevator exit = gc.elevatorDown;

            // While the boss is alive the exit stays shut, and the message names the boss by its
            // agent name.
            exit.Interact(player);
            Assert.False(exit.usedBy);
            Assert.Equal("<color=red>Elevator locked! Please neutralize</color> ''Cop'' for the <color=yellow>unlock key.</color>", gc.spawnerMain.talkTexts.Last());

            // Health is lowered by healthMax to kill the boss, and one frame lets the game react,
            // which leaves the Boss Key among the floor items.
            boss.statusEffects.ChangeHealth(-boss.healthMax);
            Example.Program.RunFrames(gc, 1);
            exit.Interact(player);
            Assert.False(exit.usedBy);
            Assert.Equal("Elevator locked! Please find the <color=yellow>Boss Key</color> and try again.", gc.spawnerMain.talkTexts.Last());

            // Interacting with the key's item picks it up, and the next attempt at the exit then
            // succeeds.
            gc.itemList.Single(i => i.invItem.invItemName == "ItemMNPCP_BossKey").Interact(player);
            exit.Interact(player);
            Assert.True(exit.usedBy);
            Assert.Equal("Elevator unlocked.", gc.spawnerMain.talkTexts.Last());
        }

        [Fact]
        public void BossesAndTheBossKeyDoNotFallIntoHoles()
        {
            GameController gc = TestGame.Floor(1);
            Agent boss = TestGame.Spawn(gc, "Cop");
            Agent npc = TestGame.Spawn(gc, "Hobo", 2f);
            boss.gaveBlood = 7;
            // This is where the boss should be put back to instead of falling.
            boss.previousPosition = new Vector3(-1f, -1f, 0f);
            Item key = gc.spawnerMain.SpawnItem(new Vector3(5f, 5f, 0f), new InvItem { invItemName = "ItemMNPCP_BossKey" });
            Hole hole = new GameObject("Hole").AddComponent<Hole>();

            // Only the Hobo, which is not a boss, must fall; the key must stay among the floor's
            // items.
            hole.EnterRange(boss.gameObject);
            hole.EnterRange(npc.gameObject);
            hole.EnterRange(key.gameObject);

            Assert.False(boss.dead);
            Assert.Equal(boss.previousPosition, boss.tr.position);
            Assert.True(npc.dead);
            Assert.Contains(key, gc.itemList);
        }

        [Fact]
        public void BossesShowTheirRankInTheHealthBarNameAndHoverText()
        {
            GameController gc = TestGame.Floor(1);
            Agent boss = TestGame.Spawn(gc, "Cop");
            // With gaveBlood 13 the boss should get a health bar scaled to (5, 2, 1) and red name
            // and hover texts.
            boss.gaveBlood = 13;
            var ui = new GameObject("Interface");
            AgentHealthBar bar = ui.AddComponent<AgentHealthBar>();
            bar.agent = boss;
            // The bar tracks the boss both as its agent and as its playfield object.
            bar.playfieldObject = boss;
            ObjectInfo info = ui.AddComponent<ObjectInfo>();
            info.otherAgent = boss;
            info.myText = ui.AddComponent<Text>();
            InvInterface hover = ui.AddComponent<InvInterface>();
            hover.cursorTextString = ui.AddComponent<Text>();

            // Each UI piece is updated once by hand, as the host would do during a frame.
            bar.LateUpdateAgentHealthBar();
            info.LateUpdate();
            hover.ShowCursorText("Cop", "", boss, 0);

            Assert.Equal(new Vector3(5f, 2f, 1f), bar.tr.localScale);
            // The expected colour goes through the Color32 to Color conversion, so 255 becomes
            // exactly 1.
            Assert.Equal((Color)new Color32(255, 0, 0, 255), info.myText.color);
            Assert.Equal((Color)new Color32(255, 0, 0, 255), hover.cursorTextString.color);
        }
    }
}

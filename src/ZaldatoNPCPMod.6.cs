/*
 * Adds random name prefixes to the level's non-player agents, and on boss levels turns some of
 * them into bosses. Each prefix changes stats, traits, items, allies or relationships.
 * LoadLevel_SetupMore4 reads the active challenges, skips home base and tutorial levels, and
 * spawns one extra agent at the down elevator. It then walks the game controller's agent list
 * once. Players may get a relic item, and each other agent runs PrefixStackAmount passes. Each
 * pass rolls three independent prefix pools, filters them through the static Prefix* settings,
 * applies the matching effects, and then runs the boss, challenge and health steps, with bossCount
 * shared by every agent in the call.
 */
using BepInEx;
using System;
using System.IO.Compression;
using UnityEngine;
using RogueLibsCore;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
namespace BrisaNix
{
#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required
    public partial class ZaldatoNPCPMod : BepInEx.BaseUnityPlugin
    {
        public partial class MyPatches
        {
			/// <summary>
			/// All game state is reached through ___gc: the session's challenges and level number,
			/// the level theme, the agent list, the spawner and the tile lookup. Nothing is
			/// returned. The results are the changed agents, the extra agents spawned beside them,
			/// the new relationships and the talk text shown over recruited agents.
			/// </summary>
			public static void LoadLevel_SetupMore4(LoadLevel __instance, ref GameController ___gc)
			{
				// Counts the bosses made in this call across all agents and all passes. Promotion
				// stops once it reaches configPrefixMaximumBosses.Value. With a maximum of 2, a
				// third eligible agent keeps its ordinary prefixes and does not become a boss.
				int bossCount = 0;
				// Read once here and used only to give bosses extra speed. The Commander-style
				// block near the end checks the challenge list again instead of using this flag.
				bool cmChallenge = false;
				// When set, each player agent in the list gets the relic item, if it lacks one and
				// has room for it.
				bool relicSpawnerChallenge = false;
				// Challenges are matched by exact entry through Contains, so only the full tag
				// string turns the flag on.
				if (___gc.sessionDataBig.challenges.Contains("CM[MNPCP]"))
				{
					cmChallenge = true;
				}
				if (___gc.sessionDataBig.challenges.Contains("RS[MNPCP]"))
				{
					relicSpawnerChallenge = true;
				}
				// Only these two level types are skipped. Every other level type gets the elevator
				// spawn, the relic step and the prefix rolls.
				if (___gc.levelType != "HomeBase" && ___gc.levelType != "Tutorial")
				{
					// The extra agent appears at the down elevator's current position with no
					// spawner object, before the loop starts. The loop below excludes agents with
					// this agentName from the prefix rolls, so it is never given a prefix.
					___gc.spawnerMain.SpawnAgent(((PlayfieldObject)___gc.elevatorDown).curPosition, (PlayfieldObject)null, "TalnotiaRule[MNPCP]");
					// The bound is re-read from agentList.Count on every step. Inside the loop,
					// ___gc.agentList[i] and the local agent refer to the same entry; the later
					// spawn, relationship and following calls use the indexed form.
					for (int i = 0; i < ___gc.agentList.Count; i++)
					{
						Agent agent = ___gc.agentList[i];

						// Only players reach the relic step. Their prefix passes further down
						// still run, but the non-player test inside them makes each pass do
						// nothing.
						if (agent.isPlayer == 1)
						{
							if (relicSpawnerChallenge)
							{
								// A throwaway InvItem is set up only so that hasEmptySlotForItem
								// can judge whether the player has room. AddItem then adds the
								// relic by name and count, not this object.
								InvItem invItem = new InvItem();
								invItem.invItemName = "RelicSpawner-Relic[MNPCP]";
								invItem.SetupDetails(true);
								// HasItem stops a second relic from being added on later levels.
								// The slot check means a player with a full inventory gets none
								// this time and is checked again on the next call.
								if (!agent.inventory.HasItem("RelicSpawner-Relic[MNPCP]") && ((PlayfieldObject)agent).agentInvDatabase.hasEmptySlotForItem(invItem))
								{
									agent.inventory.AddItem("RelicSpawner-Relic[MNPCP]", 1);
								}
							}
						}
						// Sets how many prefix passes this agent gets. A stack amount of 3 gives
						// three passes, each able to add one prefix from each pool. A value of 0
						// or less gives no passes, so the agent is not changed and its health is
						// not refilled.
						int j = 0;
						j += ZaldatoNPCPMod.PrefixStackAmount;
						// Declared outside the pass loop, so it keeps its value across one agent's
						// passes and is reset for the next agent. The EM challenge uses it to cut
						// maximum health only once per agent.
						bool emHealthCut = false;
						while (j > 0)
						{
							j--;
							// Players, the relic merchant and the agent spawned at the elevator
							// are filtered here, on every pass. They use up their pass count
							// without rolling anything.
							if (agent.isPlayer == 0 && agent.agentName != "RelicMerchant[MNPCP]" && agent.agentName != "TalnotiaRule[MNPCP]")
							{
								// Unity's integer Random.Range leaves out the upper bound, so
								// Normal is 0..10. Only a 0 is ever tested, which is a 1 in 11
								// chance per pass.
								int Normal = UnityEngine.Random.Range(0, 11);
								UnityEngine.Random.Range(0, 51);
								// Crippling is 0..60. Values 0 to 58 each map to one prefix branch
								// below, while 59 and 60 map to none. Even with every prefix
								// enabled, 2 of 61 rolls give nothing from this pool, and many
								// branches add their own theme, level or Ex gates.
								int Crippling = UnityEngine.Random.Range(0, 61);
								// The range shrinks as the theme rises, so Strength prefixes get
								// likelier. At theme 0 the roll is 0..581 and 11 of those values
								// have a branch, about 1 in 53. At theme 3 it is 0..281, about 1
								// in 26.
								int Strength = UnityEngine.Random.Range(0, 582 - ___gc.levelTheme * 100);
								// The theme picks which three boss prefixes can come up. Theme 0
								// gives 1..3, theme 1 gives 11..13, and theme 4 gives 41..43. A
								// value only takes effect on a boss level, through the check
								// further down.
								int bossPrefix = UnityEngine.Random.Range(1, 4) + ___gc.levelTheme * 10;
								// The four Ex rolls are each 0..3. They act as extra gates, where
								// each equality test passes 1 in 4 times. The Weird and Treasured
								// branches also use them as stat values and item pickers.
								int ExStrength = UnityEngine.Random.Range(0, 4) + 0;
								int ExAccuracy = UnityEngine.Random.Range(0, 4) + 0;
								int ExToughness = UnityEngine.Random.Range(0, 4) + 0;
								int ExSpeed = UnityEngine.Random.Range(0, 4) + 0;

								// A setting of -1 turns off its prefix by replacing the matching
								// roll with -1, which no branch tests. The disabled share becomes
								// "no prefix" rather than moving to another prefix. With
								// PrefixWinterLoving at -1, a roll of 58 gives nothing.
								if (ZaldatoNPCPMod.PrefixWinterLoving == -1 && Crippling == 58)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixDetermined == -1 && Crippling == 57)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixHealthy == -1 && Crippling == 56)
								{
									Crippling = -1;
								}
								// Disabling Tanky only removes roll 55. The rolls are independent
								// per pass, so the other values keep their 1 in 61 odds.
								if (ZaldatoNPCPMod.PrefixTanky == -1 && Crippling == 55)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixTough == -1 && Crippling == 54)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixSpoiled == -1 && Crippling == 53)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixSwimExpert == -1 && Crippling == 52)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixFriendly == -1 && Crippling == 51)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixMobsterRecruited == -1 && Crippling == 50)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixStealthy == -1 && Crippling == 49)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixExplosivesExpert == -1 && Crippling == 48)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixPrickly == -1 && Crippling == 47)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixWallBreaking == -1 && Crippling == 46)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixExceedinglyLucky == -1 && Crippling == 45)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixPhysicsTesting == -1 && Crippling == 44)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixNatureHating == -1 && Crippling == 43)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixGangHunting == -1 && Crippling == 42)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixGunLoving == -1 && Crippling == 41)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixGunTrained == -1 && Crippling == 40)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixSmart == -1 && Crippling == 39)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixJockLike == -1 && Crippling == 38)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixGorillaLike == -1 && Crippling == 37)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixExhausted == -1 && Crippling == 36)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixBulletProofed == -1 && Crippling == 35)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixFastLunging == -1 && Crippling == 34)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixUnhesitant == -1 && Crippling == 33)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixMurderous == -1 && Crippling == 32)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixUnhealthilyHeavy == -1 && Crippling == 31)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixExtremelyAthletic == -1 && Crippling == 30)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixBlind == -1 && Crippling == 29)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixNinjaLike == -1 && Crippling == 28)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixSwiftPunching == -1 && Crippling == 27)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixExpert == -1 && Crippling == 26)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixSkinny == -1 && Crippling == 25)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixFireLoving == -1 && Crippling == 24)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixSick == -1 && Crippling == 23)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixQuick == -1 && Crippling == 22)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixHeavy == -1 && Crippling == 21)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixPowerful == -1 && Crippling == 20)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixExperienced == -1 && Crippling == 19)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixArtificial == -1 && Crippling == 18)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixDemonic == -1 && Crippling == 17)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixMiserable == -1 && Crippling == 16)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixUnwanted == -1 && Crippling == 15)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixLucky == -1 && Crippling == 14)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixBackstabbing == -1 && Crippling == 13)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixFrightened == -1 && Crippling == 12)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixBountied == -1 && Crippling == 11)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixPopular == -1 && Crippling == 10)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixForeign == -1 && Crippling == 9)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixEffectLoving == -1 && Crippling == 8)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixCrazed == -1 && Crippling == 7)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixCurious == -1 && Crippling == 6)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixDeaf == -1 && Crippling == 5)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixDrunk == -1 && Crippling == 4)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixStoic == -1 && Crippling == 3)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixConfusing == -1 && Crippling == 2)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixWeird == -1 && Crippling == 1)
								{
									Crippling = -1;
								}
								if (ZaldatoNPCPMod.PrefixAthletic == -1 && Crippling == 0)
								{
									Crippling = -1;
								}
								// The Strength pool follows the same -1 rule. The values 9, 10 and
								// 13, like everything above 14, have neither a setting nor a
								// branch, so they always mean no Strength prefix.
								if (ZaldatoNPCPMod.PrefixTreasured == -1 && Strength == 1)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixGifted == -1 && Strength == 2)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixSniping == -1 && Strength == 3)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixTyrannical == -1 && Strength == 4)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixWolfTraining == -1 && Strength == 5)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixMythical == -1 && Strength == 6)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixDefensive == -1 && Strength == 7)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixOverreacting == -1 && Strength == 8)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixSelfCloning == -1 && Strength == 11)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixScary == -1 && Strength == 12)
								{
									Strength = -1;
								}
								if (ZaldatoNPCPMod.PrefixShockful == -1 && Strength == 14)
								{
									Strength = -1;
								}
								// The boss pool follows the same -1 rule. Each setting here can
								// only cancel the roll on the theme whose range contains its
								// value; PrefixHardWorking matters only when the roll is 11..13.
								if (ZaldatoNPCPMod.PrefixSlumsExpert == -1 && bossPrefix == 1)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixSlumLeading == -1 && bossPrefix == 2)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixSlumDestroying == -1 && bossPrefix == 3)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixHardWorking == -1 && bossPrefix == 11)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixBlacksmithLike == -1 && bossPrefix == 12)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixGunMaking == -1 && bossPrefix == 13)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixDiseaseInfested == -1 && bossPrefix == 21)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixJungleMaster == -1 && bossPrefix == 22)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixLunatical == -1 && bossPrefix == 23)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixDrugOverdosing == -1 && bossPrefix == 31)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixCrimeInfluencing == -1 && bossPrefix == 32)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixWellEquipped == -1 && bossPrefix == 33)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixAdvanced == -1 && bossPrefix == 41)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixArmyRaising == -1 && bossPrefix == 42)
								{
									bossPrefix = -1;
								}
								if (ZaldatoNPCPMod.PrefixCityDemolishing == -1 && bossPrefix == 43)
								{
									bossPrefix = -1;
								}
								// Percentages mode discards all three random rolls, including
								// anything the -1 checks did. It then picks each pool straight
								// from the settings, read as percent chances. Most theme, level
								// and Ex gates below are also skipped in this mode through their
								// "|| PrefixPercentagesMode" clause.
								if (ZaldatoNPCPMod.PrefixPercentagesMode)
								{
									Crippling = -1;
									Strength = -1;
									bossPrefix = -1;
									// Every setting gets its own percentChance test. Among those
									// that pass, the highest setting wins, and ties go to the
									// later check because of >=. If PrefixHealthy and PrefixTough
									// are both 30 and both pass, Tough (54) replaces Healthy (56).
									// If no test passes, the pool stays at -1.
									int chance = 0;
									int bestChance = 0;



									// The checks run from 58 down to 0. On equal chances, the
									// lower Crippling number is the one kept.
									chance = ZaldatoNPCPMod.PrefixWinterLoving;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 58;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixDetermined;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 57;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixHealthy;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 56;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixTanky;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 55;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixTough;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 54;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSpoiled;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 53;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSwimExpert;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 52;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixFriendly;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 51;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixMobsterRecruited;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 50;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixStealthy;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 49;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixExplosivesExpert;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 48;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixPrickly;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 47;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixWallBreaking;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 46;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixExceedinglyLucky;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 45;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixPhysicsTesting;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 44;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixNatureHating;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 43;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixGangHunting;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 42;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixGunLoving;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 41;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixGunTrained;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 40;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSmart;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 39;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixJockLike;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 38;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixGorillaLike;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 37;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixExhausted;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 36;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixBulletProofed;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 35;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixFastLunging;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 34;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixUnhesitant;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 33;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixMurderous;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 32;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixUnhealthilyHeavy;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 31;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixExtremelyAthletic;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 30;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixBlind;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 29;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixNinjaLike;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 28;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSwiftPunching;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 27;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixExpert;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 26;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSkinny;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 25;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixFireLoving;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 24;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSick;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 23;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixQuick;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 22;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixHeavy;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 21;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixPowerful;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 20;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixExperienced;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 19;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixArtificial;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 18;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixDemonic;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 17;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixMiserable;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 16;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixUnwanted;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 15;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixLucky;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 14;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixBackstabbing;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 13;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixFrightened;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 12;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixBountied;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 11;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixPopular;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 10;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixForeign;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 9;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixEffectLoving;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 8;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixCrazed;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 7;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixCurious;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 6;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixDeaf;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 5;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixDrunk;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 4;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixStoic;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 3;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixConfusing;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 2;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixWeird;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 1;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixAthletic;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Crippling = 0;
										bestChance = chance;
									}
									// bestChance is reset so the Strength settings compete only
									// with each other. A pass can therefore land one prefix in
									// each of the three pools at once.
									chance = 0;
									bestChance = 0;
									chance = ZaldatoNPCPMod.PrefixTreasured;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 1;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixGifted;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 2;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSniping;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 3;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixTyrannical;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 4;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixWolfTraining;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 5;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixMythical;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 6;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixDefensive;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 7;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixOverreacting;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 8;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSelfCloning;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 11;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixScary;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 12;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixShockful;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										Strength = 14;
										bestChance = chance;
									}
									// The boss pool is reset and chosen the same way. Unlike
									// random mode, it is not tied to the theme here, so any boss
									// prefix, such as Advanced (41), can be chosen on a theme 0
									// level.
									chance = 0;
									bestChance = 0;
									chance = ZaldatoNPCPMod.PrefixSlumsExpert;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 1;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSlumLeading;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 2;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixSlumDestroying;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 3;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixHardWorking;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 11;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixBlacksmithLike;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 12;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixGunMaking;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 13;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixDiseaseInfested;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 21;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixJungleMaster;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 22;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixLunatical;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 23;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixDrugOverdosing;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 31;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixCrimeInfluencing;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 32;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixWellEquipped;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 33;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixAdvanced;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 41;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixArmyRaising;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 42;
										bestChance = chance;
									}
									chance = ZaldatoNPCPMod.PrefixCityDemolishing;
									if (___gc.percentChance(chance) && chance >= bestChance)
									{
										bossPrefix = 43;
										bestChance = chance;
									}
								}
								// Each roll holds one value, so at most one Crippling branch, one
								// Strength branch and one boss branch run per pass. Each branch
								// puts its word in front of agentRealName, so a later pass ends up
								// leftmost: "Heavy Quick Thief". The Crippling and Strength
								// branches only ever raise gaveBlood, to their own level.
								if (Crippling == 58 && !agent.preventStatusEffects)
								{
									// ExStrength == 2 passes 1 in 4 times. In random mode,
									// Winter-Loving therefore lands on about 1 in 244 passes, 1/61
									// times 1/4. Apart from the name, it only raises gaveBlood.
									if (ExStrength == 2 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Winter-Loving " + agent.agentRealName;
										if (agent.gaveBlood < 3)
										{
											agent.gaveBlood = 3;
										}
									}
								}
								if (Crippling == 57 && !agent.preventStatusEffects)
								{
									// Needs three Ex rolls to equal 1, which is 1/64. Combined
									// with the 1/61 roll, Determined appears on about 1 in 3904
									// random passes.
									if ((ExStrength == 1 && ExSpeed == 1 && ExToughness == 1) || ZaldatoNPCPMod.PrefixPercentagesMode)
										{
										agent.agentRealName = "Determined " + agent.agentRealName;
										// The "Determined" name part matters later: the boss check
										// rejects any agent whose real name contains it, so a
										// Determined agent never becomes a boss in this call.
										agent.statusEffects.AddTrait("DeterminedTrait1[MNPCP]");
										agent.mustFlee = false;
										agent.wontFlee = true;
										agent.agentHitboxScript.eyesColor = new Color32(40, 40, 130, byte.MaxValue);
										if (agent.gaveBlood < 5)
										{
											agent.gaveBlood = 5;
										}
									}
								}
								if (Crippling == 56 && !agent.preventStatusEffects)
								{
										agent.agentRealName = "Healthy " + agent.agentRealName;
										// BlockDebuffs is given with a duration of 9999, as are
										// the other long effects in this method.
										agent.statusEffects.AddStatusEffect("BlockDebuffs", 9999);
										if (agent.gaveBlood < 1)
										{
											agent.gaveBlood = 1;
										}
								}
								if (Crippling == 55 && !agent.preventStatusEffects)
								{
									// Random mode allows Tanky only from theme 2 upward. The +3 is
									// added to the agent's current enduranceStatMod, not set
									// outright.
									if (___gc.levelTheme >= 2 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Tanky " + agent.agentRealName;
										agent.SetEndurance(agent.enduranceStatMod + 3);
										agent.statusEffects.AddStatusEffect("ResistDamageLarge", 9999);
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 54 && !agent.preventStatusEffects)
									{
										agent.agentRealName = "Tough " + agent.agentRealName;
										agent.statusEffects.AddStatusEffect("Toughened[MNPCP]", 9999);
										if (agent.gaveBlood < 1)
										{
											agent.gaveBlood = 1;
										}
								}
								if (Crippling == 53)
								{
									// Spoiled does not check preventStatusEffects. It needs theme
									// 4 or higher outside percentages mode.
									if (___gc.levelTheme >= 4 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// The spawned bot is named "HealBot". Contains still finds
										// that text after other prefixes are added, so a bot that
										// later rolls Spoiled does not spawn a bot of its own.
										if (!agent.agentRealName.Contains("HealBot"))
										{
											agent.agentRealName = "Spoiled " + agent.agentRealName;
											// The bot is placed at a free spot near the agent,
											// found with the distances 0.32 and 0.96. The other
											// summons in this method use the same placement. The
											// agent is passed again as ___gc.agentList[i].
											Agent healBot = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "CopBot");
											// The agent and the bot are aligned in both
											// directions, so neither starts out hostile to the
											// other.
											healBot.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
											agent.relationships.SetRelInitial(healBot, "Aligned");
											healBot.SetEndurance(10);
											healBot.LOSRange = 0f;
											healBot.mustFlee = true;
											healBot.agentHitboxScript.legsColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											healBot.agentHitboxScript.bodyColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											healBot.agentHitboxScript.skinColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											healBot.agentHitboxScript.eyesColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											healBot.agentHitboxScript.hairColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											healBot.agentActive = true;
											healBot.SetBrainActive(true);
											// Health is set after SetEndurance(10) so that the bot
											// starts full at whatever maximum that call leaves.
											healBot.health = healBot.healthMax;
											healBot.agentRealName = "HealBot";
											// The bot follows the agent, and its LOSRange of 0 and
											// mustFlee keep it out of fights.
											healBot.SetFollowing(___gc.agentList[i]);
											if (agent.gaveBlood < 2)
											{
												agent.gaveBlood = 2;
											}
										}
									}
								}
								if (Crippling == 52 && !agent.preventStatusEffects)
									{
									agent.agentRealName = "Swim-Expert " + agent.agentRealName;
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}

								}
								if (Crippling == 51)
									{
									agent.agentRealName = "Friendly " + agent.agentRealName;
									// Only the agent's own view changes: it becomes Friendly
									// toward every agent in the list, players and itself included.
									// The other agents' view of it is left alone.
									for (int l = 0; l < ___gc.agentList.Count; l++)
									{
										agent.relationships.SetRelInitial(___gc.agentList[l], "Friendly");
									}
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}

								}
								if (Crippling == 50)
								{
									// Passes 1 in 4 times outside percentages mode.
									if (ExStrength == 1 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// Agents named Mafia are skipped, so a Mafia never
										// recruits more Mafia.
										if (agent.agentName != "Mafia")
										{
											agent.agentRealName = "Mobster-Recruited " + agent.agentRealName;
											// Three Mafia are spawned with the same pattern. Each
											// is aligned both ways with the agent and set to
											// follow it, and the agent also gets the MafiaAligned
											// trait.
											Agent mobster1 = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "Mafia");
											mobster1.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
											agent.relationships.SetRelInitial(mobster1, "Aligned");
											mobster1.SetFollowing(___gc.agentList[i]);
											Agent mobster2 = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "Mafia");
											mobster2.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
											agent.relationships.SetRelInitial(mobster2, "Aligned");
											mobster2.SetFollowing(___gc.agentList[i]);
											Agent mobster3 = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "Mafia");
											mobster3.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
											agent.relationships.SetRelInitial(mobster3, "Aligned");
											mobster3.SetFollowing(___gc.agentList[i]);
											agent.statusEffects.AddTrait("MafiaAligned");
											if (agent.gaveBlood < 3)
											{
												agent.gaveBlood = 3;
											}
										}
									}
								}
								if (Crippling == 49)
								{
									if (ExStrength == 1 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// The name and traits are applied only when
										// preventStatusEffects is off. The ExStrength gate is
										// still checked first.
										if (!agent.preventStatusEffects)
										{
											agent.agentRealName = "Stealthy " + agent.agentRealName;
											agent.statusEffects.AddTrait("HardToSeeFromDistance2");
											agent.statusEffects.AddTrait("HitObjectsNoNoise");
											if (agent.gaveBlood < 3)
											{
												agent.gaveBlood = 3;
											}
										}
									}
								}
								if (Crippling == 48)
								{
									// Needs ExStrength and ExAccuracy to both equal 1, which is
									// 1/16, so about 1 in 976 random passes.
									if ((ExStrength == 1 && ExAccuracy == 1) || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Explosives-Expert " + agent.agentRealName;
										agent.statusEffects.AddTrait("ExplosionsBreakEverything");
										agent.statusEffects.AddTrait("ExplosionsDontDamageCauser");
										// The second AddItem argument is the amount given for the
										// item; the same pattern is used for every item in this
										// method.
										agent.inventory.AddItem("RocketLauncher", 8);
										if (agent.gaveBlood < 4)
										{
											agent.gaveBlood = 4;
										}
									}
								}
								if (Crippling == 47)
								{
									// Needs the same two rolls as Explosives-Expert, but the two
									// prefixes can't both come from one pass, since each needs its
									// own Crippling value.
									if ((ExAccuracy == 1 && ExStrength == 1) || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Prickly " + agent.agentRealName;
										agent.statusEffects.AddTrait("AttacksDamageAttacker2");
										if (agent.gaveBlood < 4)
										{
											agent.gaveBlood = 4;
										}
									}
								}
								if (Crippling == 46)
								{
									// Needs ExToughness and ExStrength to both equal 1, again
									// 1/16.
									if ((ExToughness == 1 && ExStrength == 1) || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Wall-Breaking " + agent.agentRealName;
										agent.statusEffects.AddTrait("MeleeDestroysWalls2");
										agent.statusEffects.AddTrait("MoreKnockingThroughWalls2");
										if (agent.gaveBlood < 4)
										{
											agent.gaveBlood = 4;
										}
									}
								}
								if (Crippling == 45)
								{
									if ((ExSpeed == 1 && ExStrength == 1) || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// Lucky (14) gives the same four chance traits. This
										// version also adds five clovers and AlwaysCrit.
										agent.agentRealName = "Exceedingly-Lucky " + agent.agentRealName;
										agent.inventory.AddItem("FourLeafClover", 5);
										agent.statusEffects.AddStatusEffect("AlwaysCrit", 9999);
										agent.statusEffects.AddTrait("IncreasedCritChance2");
										agent.statusEffects.AddTrait("ChanceToSlowEnemies2");
										agent.statusEffects.AddTrait("ChanceAttacksDoZeroDamage2");
										agent.statusEffects.AddTrait("BlocksSometimesHit2");
										if (agent.gaveBlood < 4)
										{
											agent.gaveBlood = 4;
										}
									}
								}
								// Only agents named Scientist qualify, and percentages mode does
								// not lift this. Any other agent that rolls 44 gets nothing from
								// this pool.
								if (Crippling == 44 && agent.agentName == "Scientist")
								{
									agent.agentRealName = "Physics-Testing " + agent.agentRealName;
									agent.inventory.AddItem("FreezeRay", 3);
									agent.inventory.AddItem("ShrinkRay", 3);
									if (agent.gaveBlood < 3)
									{
										agent.gaveBlood = 3;
									}
								}
								if (Crippling == 43)
								{
									// Random mode allows this only on theme 2.
									if (___gc.levelTheme == 2 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// Agents whose traits bar weapons or guns are skipped. The
										// same guard protects Gang-Hunting, Gun-Loving,
										// Gun-Trained, Sniping and Tyrannical.
										if (!agent.statusEffects.hasTrait("CantUseWeapons") && !agent.statusEffects.hasTrait("CantUseWeapons2") && !agent.statusEffects.hasTrait("CantUseGuns"))
										{
											agent.agentRealName = "Nature-Hating " + agent.agentRealName;
											agent.inventory.AddItem("Flamethrower", 50);
											agent.inventory.AddItem("Chainsaw", 100);
											if (agent.gaveBlood < 3)
											{
												agent.gaveBlood = 3;
											}
										}
									}
								}
								if (Crippling == 42)
								{
									// Theme 4 only in random mode. Gun-Loving shares this gate.
									if (___gc.levelTheme == 4 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										if (!agent.statusEffects.hasTrait("CantUseWeapons") && !agent.statusEffects.hasTrait("CantUseWeapons2") && !agent.statusEffects.hasTrait("CantUseGuns"))
										{
											agent.agentRealName = "Gang-Hunting " + agent.agentRealName;
											agent.inventory.AddItem("Shotgun", 7);
											agent.inventory.AddItem("Axe", 100);
											agent.statusEffects.AddTrait("HatesCrepes");
											agent.statusEffects.AddTrait("HatesBlahds");
											if (agent.gaveBlood < 2)
											{
												agent.gaveBlood = 2;
											}
										}
									}
								}
								if (Crippling == 41)
								{
									if (___gc.levelTheme == 4 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										if (!agent.statusEffects.hasTrait("CantUseWeapons") && !agent.statusEffects.hasTrait("CantUseWeapons2") && !agent.statusEffects.hasTrait("CantUseGuns"))
										{
											agent.agentRealName = "Gun-Loving " + agent.agentRealName;
											agent.inventory.AddItem("Revolver", 2);
											agent.inventory.AddItem("Pistol", 7);
											agent.inventory.AddItem("Shotgun", 3);
											agent.inventory.AddItem("MachineGun", 12);
											if (agent.gaveBlood < 2)
											{
												agent.gaveBlood = 2;
											}
										}
									}
								}
								if (Crippling == 40)
								{
									// Any theme but 0 in random mode.
									if (___gc.levelTheme != 0 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										if (!agent.statusEffects.hasTrait("CantUseWeapons") && !agent.statusEffects.hasTrait("CantUseWeapons2") && !agent.statusEffects.hasTrait("CantUseGuns"))
										{
											agent.agentRealName = "Gun-Trained " + agent.agentRealName;
											// Raises accuracy by 2 over the current value and sets
											// the gun skill to 2 outright.
											agent.SetAccuracy(agent.accuracyStatMod + 2);
											agent.modGunSkill = 2;
											agent.inventory.AddItem("Revolver", 7);
											agent.inventory.AddItem("Pistol", 10);
											if (agent.gaveBlood < 2)
											{
												agent.gaveBlood = 2;
											}
										}
									}
								}
								// Applies only to agents that already have CantUseGuns. Removing
								// the trait makes the agent eligible, on later passes, for the gun
								// prefixes and for the boss check.
								if (Crippling == 39 && agent.statusEffects.hasTrait("CantUseGuns"))
								{
									agent.agentRealName = "Smart " + agent.agentRealName;
									agent.statusEffects.RemoveTrait("CantUseGuns");
									if (agent.gaveBlood < 3)
									{
										agent.gaveBlood = 3;
									}
								}
								if (Crippling == 38)
								{
									if (___gc.levelTheme == 3 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// Agents that already have Charge are left alone, so the
										// ability and bat are not given twice.
										if (!agent.statusEffects.hasSpecialAbility("Charge"))
										{
											agent.agentRealName = "Jock-Like " + agent.agentRealName;
											agent.statusEffects.GiveSpecialAbility("Charge");
											agent.inventory.AddItem("BaseballBat", 100);
											if (agent.gaveBlood < 3)
											{
												agent.gaveBlood = 3;
											}
										}
									}
								}
								if (Crippling == 37)
								{
									if (___gc.levelTheme == 2 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// Gives Lunge only to agents without it. On a later pass,
										// that Lunge lets Fast-Lunging (34) take effect; Demonic
										// and Jungle-Master also give Lunge.
										if (!agent.statusEffects.hasSpecialAbility("Lunge"))
										{
											agent.agentRealName = "Gorilla-Like " + agent.agentRealName;
											agent.statusEffects.GiveSpecialAbility("Lunge");
											agent.statusEffects.AddTrait("HatesScientist");
											agent.statusEffects.AddTrait("BananaLover");
											agent.inventory.AddItem("Banana", 1);
											if (agent.gaveBlood < 3)
											{
												agent.gaveBlood = 3;
											}
										}
									}
								}
								if (Crippling == 36)
								{
									// Random mode allows this only on theme 1. Each stat falls by
									// 1 from its current value, and both skill modifiers are set
									// to 0.
									if (___gc.levelTheme == 1 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Exhausted " + agent.agentRealName;
										agent.SetEndurance(agent.enduranceStatMod - 1);
										agent.SetAccuracy(agent.accuracyStatMod - 1);
										agent.SetStrength(agent.strengthStatMod - 1);
										agent.SetSpeed(agent.speedStatMod - 1);
										agent.modMeleeSkill = 0;
										agent.modGunSkill = 0;
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 35)
								{
									// In random mode this covers themes 1 to 5, so only theme 0
									// can't roll it.
									if (___gc.levelTheme == 1 || ___gc.levelTheme == 2 || ___gc.levelTheme == 3 || ___gc.levelTheme == 4 || ___gc.levelTheme == 5 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Bullet-Proofed " + agent.agentRealName;
										agent.statusEffects.AddTrait("ResistBulletsTrait2");
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								// Needs an existing Lunge; without one, a roll of 34 does nothing.
								if (Crippling == 34 && agent.statusEffects.hasSpecialAbility("Lunge"))
								{
									agent.agentRealName = "Fast-Lunging " + agent.agentRealName;
									agent.statusEffects.AddTrait("FasterLunge");
									if (agent.gaveBlood < 3)
									{
										agent.gaveBlood = 3;
									}
								}
								if (Crippling == 33)
								{
									// Needs either weapon ban. Both traits are then removed, which
									// on later passes reopens the weapon prefixes and the boss
									// check.
									if (agent.statusEffects.hasTrait("CantUseWeapons") || agent.statusEffects.hasTrait("CantUseWeapons2"))
									{
										agent.agentRealName = "Unhesitant " + agent.agentRealName;
										agent.statusEffects.RemoveTrait("CantUseWeapons");
										agent.statusEffects.RemoveTrait("CantUseWeapons2");
										if (agent.gaveBlood < 4)
										{
											agent.gaveBlood = 4;
										}
									}
								}
								if (Crippling == 32 && !agent.preventStatusEffects)
								{
									// Random mode allows Murderous on themes 2 to 4.
									if (___gc.levelTheme == 2 || ___gc.levelTheme == 3 || ___gc.levelTheme == 4 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Murderous " + agent.agentRealName;
										agent.wontFlee = true;
										// Each AddRandWeapon call adds one weapon, so the agent
										// gets five.
										agent.inventory.AddRandWeapon();
										agent.inventory.AddRandWeapon();
										agent.inventory.AddRandWeapon();
										agent.inventory.AddRandWeapon();
										agent.inventory.AddRandWeapon();
										((PlayfieldObject)agent).oma.mustBeGuilty = true;
										agent.combat.canTakeDrugs = true;
										agent.statusEffects.AddStatusEffect("Enraged", 9999);
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 31)
								{
									// Random mode allows this on themes 3 to 5. Endurance rises by
									// 10 and speed falls by 5, both from the current values.
									if (___gc.levelTheme == 3 || ___gc.levelTheme == 4 || ___gc.levelTheme == 5 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Unhealthily-Heavy " + agent.agentRealName;
										agent.statusEffects.AddTrait("KnockbackLess2");
										agent.SetEndurance(agent.enduranceStatMod + 10);
										agent.SetSpeed(agent.speedStatMod - 5);
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 30)
								{
									if (___gc.levelTheme == 2 || ___gc.levelTheme == 3 || ___gc.levelTheme == 4 || ___gc.levelTheme == 5 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Extremely-Athletic " + agent.agentRealName;
										// Strength and speed are set to 7 outright, replacing any
										// earlier bonus or penalty instead of adding to it.
										agent.SetStrength(7);
										agent.SetSpeed(7);
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 29)
								{
									agent.agentRealName = "Blind " + agent.agentRealName;
									// LOSRange becomes 0. The boss check requires a nonzero
									// LOSRange, so a Blind agent can't be made a boss later in
									// this call.
									agent.LOSRange = 0f;
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 28 && !agent.preventStatusEffects)
								{
									// On themes 0 and 1 this needs ExSpeed and ExAccuracy to both
									// be 2 (1/16). Theme 2 needs only ExSpeed == 2 (1/4), and
									// themes 3 to 5 always pass.
									if (((___gc.levelTheme == 0 && ExSpeed == 2 && ExAccuracy == 2) || (___gc.levelTheme == 1 && ExSpeed == 2 && ExAccuracy == 2) || (___gc.levelTheme == 2 && ExSpeed == 2) || ___gc.levelTheme == 3 || ___gc.levelTheme == 4 || ___gc.levelTheme == 5 || ZaldatoNPCPMod.PrefixPercentagesMode))
									{
										agent.agentRealName = "Ninja-like " + agent.agentRealName;
										agent.SetSpeed(agent.speedStatMod + 2);
										agent.statusEffects.AddTrait("Backstabber");
										agent.statusEffects.AddTrait("BumpsDontEndCamouflage");
										agent.statusEffects.AddStatusEffect("Invisible", 9999);
										// Adding CantUseGuns closes the gun prefixes and the boss
										// check on later passes, unless Smart removes it first.
										agent.statusEffects.AddTrait("CantUseGuns");
										if (agent.gaveBlood < 4)
										{
											agent.gaveBlood = 4;
										}
									}
								}
								if (Crippling == 27)
								{
									agent.agentRealName = "Swift-Punching " + agent.agentRealName;
									agent.statusEffects.AddTrait("StrongFists2");
									agent.statusEffects.AddTrait("MeleeMobility2");
									// CantUseWeapons2 blocks the weapon prefixes and the boss
									// check on later passes, until Unhesitant removes it.
									agent.statusEffects.AddTrait("CantUseWeapons2");
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 26)
								{
									// Passes 1 in 4 times in random mode.
									if (ExStrength == 2 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Expert " + agent.agentRealName;
										agent.statusEffects.AddTrait("RegenerateHealthWhenLow2");
										agent.statusEffects.AddTrait("RegenerateHealthFaster2");
										agent.statusEffects.AddTrait("BulletsDestroyOtherBullets");
										if (agent.gaveBlood < 3)
										{
											agent.gaveBlood = 3;
										}
									}
								}
								// No gate at all, so every roll of 25 applies.
								if (Crippling == 25)
									{
									agent.agentRealName = "Skinny " + agent.agentRealName;
									agent.statusEffects.AddTrait("KnockbackMore");
									agent.SetEndurance(agent.enduranceStatMod - 1);
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}

								}
								if (Crippling == 24)
								{
									agent.agentRealName = "Fire-Loving " + agent.agentRealName;
									agent.statusEffects.AddTrait("FireproofSkin2");
									// Both arsonist flags are set together.
									agent.arsonist = true;
									agent.activeArsonist = true;
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 23 && !agent.preventStatusEffects)
								{
									agent.agentRealName = "Sick " + agent.agentRealName;
									agent.statusEffects.AddStatusEffect("Sick[MNPCP]", 9999);
									// Each stat falls by 2 from its current value, and
									// mustBeGuilty is turned off; Murderous turns it on.
									agent.SetEndurance(agent.enduranceStatMod - 2);
									agent.SetAccuracy(agent.accuracyStatMod - 2);
									agent.SetStrength(agent.strengthStatMod - 2);
									agent.SetSpeed(agent.speedStatMod - 2);
									((PlayfieldObject)agent).oma.mustBeGuilty = false;
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 22)
								{
									agent.agentRealName = "Quick " + agent.agentRealName;
									agent.statusEffects.AddStatusEffect("Agile[MNPCP]", 9999);
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 21)
								{
									agent.agentRealName = "Heavy " + agent.agentRealName;
									// Heavy is the mild form of Unhealthily-Heavy: the
									// KnockbackLess trait, +1 endurance and -1 speed, all
									// relative.
									agent.statusEffects.AddTrait("KnockbackLess");
									agent.SetEndurance(agent.enduranceStatMod + 1);
									agent.SetSpeed(agent.speedStatMod - 1);
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 20)
								{
									// Shares Determined's 1/64 gate. The +7 stat gains are added
									// to the current values, and this gives rank 5.
									if ((ExStrength == 1 && ExSpeed == 1 && ExToughness == 1) || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Powerful " + agent.agentRealName;
										agent.statusEffects.AddTrait("RegenerateHealthWhenLow2");
										agent.statusEffects.AddTrait("FastWhenHealthLow2");
										agent.statusEffects.AddTrait("MoreDamageWhenHealthLow2");
										agent.mustFlee = false;
										agent.wontFlee = true;
										agent.agentHitboxScript.eyesColor = new Color32(40, 40, 130, byte.MaxValue);
										// The hair is recolored only for agents that already have
										// preventStatusEffects set, such as those made Artificial
										// or Stoic on an earlier pass.
										if (agent.preventStatusEffects)
										{
											agent.agentHitboxScript.hairColor = new Color32(40, 40, 130, byte.MaxValue);
										}
										agent.SetEndurance(agent.enduranceStatMod + 7);
										agent.SetAccuracy(agent.accuracyStatMod + 7);
										agent.SetStrength(agent.strengthStatMod + 7);
										agent.SetSpeed(agent.speedStatMod + 7);
										if (agent.gaveBlood < 5)
										{
											agent.gaveBlood = 5;
										}
									}
								}
								if (Crippling == 19)
								{
									// Outside percentages mode this needs curLevel above 3, so
									// level 4 onward.
									if (___gc.sessionDataBig.curLevel > 3 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Experienced " + agent.agentRealName;
										agent.statusEffects.AddTrait("RegenerateHealthWhenLow");
										if (agent.gaveBlood < 1)
										{
											agent.gaveBlood = 1;
										}
									}
								}
								if (Crippling == 18 && !agent.preventStatusEffects)
								{
									if (___gc.sessionDataBig.curLevel > 3 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										// Ghost and Slave agents are skipped. Setting
										// preventStatusEffects closes every branch gated on it,
										// and the boss check, on later passes for this agent.
										if (agent.agentName != "Ghost" && agent.agentName != "Slave")
										{
											agent.agentRealName = "Artificial " + agent.agentRealName;
											((PlayfieldObject)agent).ambientAudio = "ComputerAmbience";
											agent.electronic = true;
											agent.inhuman = true;
											agent.preventsMindControl = true;
											agent.preventStatusEffects = true;
											agent.modMeleeSkill = 2;
											agent.modGunSkill = 2;
											agent.agentHitboxScript.eyesColor = new Color32(0, 0, 0, byte.MaxValue);
											agent.agentHitboxScript.skinColor = new Color32(104, 123, 153, byte.MaxValue);
											agent.agentHitboxScript.hairColor = new Color32(61, 61, 69, byte.MaxValue);
											if (agent.gaveBlood < 2)
											{
												agent.gaveBlood = 2;
											}
										}
									}
								}
								if (Crippling == 17 && !agent.preventStatusEffects)
								{
									// Needs curLevel above 2. All four stats rise by 2 from their
									// current values.
									if (___gc.sessionDataBig.curLevel > 2 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Demonic " + agent.agentRealName;
										agent.agentHitboxScript.eyesColor = new Color32(188, 28, 217, byte.MaxValue);
										agent.SetEndurance(agent.enduranceStatMod + 2);
										agent.SetAccuracy(agent.accuracyStatMod + 2);
										agent.SetStrength(agent.strengthStatMod + 2);
										agent.SetSpeed(agent.speedStatMod + 2);
										agent.statusEffects.AddStatusEffect("ElectroTouch", 9999);
										agent.statusEffects.GiveSpecialAbility("Lunge");
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 16)
								{
									agent.agentRealName = "Miserable " + agent.agentRealName;
									// Miserable has no gate; rolling 16 always applies.
									agent.statusEffects.AddTrait("Unlikeable");
									agent.statusEffects.AddTrait("RandomPeopleAligned");
									agent.statusEffects.AddStatusEffect("InDebt", 9999);
									agent.losCheckAtIntervals = true;
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 15)
								{
									agent.agentRealName = "Unwanted " + agent.agentRealName;
									agent.statusEffects.AddTrait("Suspicious");
									agent.statusEffects.AddTrait("BadTrader");
									agent.statusEffects.AddTrait("RandomPeopleSecretHate");
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 14)
								{
									agent.agentRealName = "Lucky " + agent.agentRealName;
									agent.statusEffects.AddTrait("IncreasedCritChance2");
									agent.statusEffects.AddTrait("ChanceToSlowEnemies2");
									agent.statusEffects.AddTrait("ChanceAttacksDoZeroDamage2");
									agent.statusEffects.AddTrait("BlocksSometimesHit2");
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 13)
								{
									agent.agentRealName = "Backstabbing " + agent.agentRealName;
									agent.statusEffects.AddTrait("Backstabber");
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
							if (Crippling == 12)
								{
									agent.agentRealName = "Frightened " + agent.agentRealName;
									// Frightened forces fleeing. If the agent later becomes a
									// boss, or reaches gaveBlood 7 some other way, the flee flags
									// are set the other way round.
									agent.mustFlee = true;
									agent.wontFlee = false;
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}

								}
							if (Crippling == 11)
								{
									// Needs curLevel above 2 in random mode.
									if (___gc.sessionDataBig.curLevel > 2 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Bountied " + agent.agentRealName;
										agent.statusEffects.AddTrait("RandomPeopleSecretHate");
										agent.statusEffects.AddTrait("Naked");
										if (agent.gaveBlood < 1)
										{
											agent.gaveBlood = 1;
										}
									}
								}
								if (Crippling == 10)
								{
									// Needs curLevel above 1 in random mode. Popular adds five
									// traits that make groups friendlier to the agent.
									if (___gc.sessionDataBig.curLevel > 1 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Popular " + agent.agentRealName;
										agent.statusEffects.AddTrait("GenericAgentsAligned");
										agent.statusEffects.AddTrait("MafiaAligned");
										agent.statusEffects.AddTrait("CannibalsNeutral");
										agent.statusEffects.AddTrait("RandomPeopleAligned2");
										agent.statusEffects.AddTrait("Likeable");
										if (agent.gaveBlood < 1)
										{
											agent.gaveBlood = 1;
										}
									}
								}
								if (Crippling == 9)
								{
									agent.agentRealName = "Foreign " + agent.agentRealName;
									agent.statusEffects.AddTrait("CantSpeakEnglish");
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
								if (Crippling == 8)
									{
									agent.agentRealName = "Effect-Loving " + agent.agentRealName;
									agent.statusEffects.AddTrait("StatusEffectsLonger2");
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}

								}
								if (Crippling == 7 && !agent.preventStatusEffects)
								{
									if (___gc.levelTheme == 0 || ___gc.levelTheme == 1 || ___gc.levelTheme == 2 || ___gc.levelTheme == 3 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Crazed " + agent.agentRealName;
										agent.mustFlee = true;
										agent.wontFlee = false;
										agent.statusEffects.AddStatusEffect("Enraged", 9999);
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 6)
									{
									agent.agentRealName = "Curious " + agent.agentRealName;
									// The vigilance modifier is set to 3 outright.
									agent.modVigilant = 3;
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}
								}
							if (Crippling == 5 && !agent.preventStatusEffects)
								{
									agent.agentRealName = "Deaf " + agent.agentRealName;
									// Deaf and Drunk both skip agents with preventStatusEffects.
									agent.statusEffects.AddStatusEffect("HearingBlocked", 9999);
									if (agent.gaveBlood < 2)
									{
										agent.gaveBlood = 2;
									}

								}
							if (Crippling == 4 && !agent.preventStatusEffects)
								{
									agent.agentRealName = "Drunk " + agent.agentRealName;
									agent.statusEffects.AddStatusEffect("Confused", 9999);
									// These are absolute values. Accuracy becomes -3 even if an
									// earlier pass added +7.
									agent.SetAccuracy(-3);
									agent.SetStrength(-3);
									agent.SetSpeed(-1);
									agent.mustFlee = false;
									if (agent.gaveBlood < 2)
									{
										agent.gaveBlood = 2;
									}
								}
							if (Crippling == 3 && !agent.preventStatusEffects)
								{
									agent.agentRealName = "Stoic " + agent.agentRealName;
									agent.wontFlee = true;
									agent.mustFlee = false;
									// Stoic sets preventStatusEffects. Later passes then skip
									// every branch gated on it, and the boss check rejects the
									// agent.
									agent.preventStatusEffects = true;
									if (agent.gaveBlood < 2)
									{
										agent.gaveBlood = 2;
									}
								}
								if (Crippling == 2)
								{
									// Random mode allows Confusing on themes 2 to 5; it only
									// changes the name and the rank.
									if (___gc.levelTheme == 2 || ___gc.levelTheme == 3 || ___gc.levelTheme == 4 || ___gc.levelTheme == 5 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Confusing " + agent.agentRealName;
										if (agent.gaveBlood < 2)
										{
											agent.gaveBlood = 2;
										}
									}
								}
								if (Crippling == 1)
									{
									agent.agentRealName = "Weird " + agent.agentRealName;
									// The rolled Ex values, each 0..3, become the stats directly,
									// each setting the stat of its own name.
									agent.SetEndurance(ExToughness);
									agent.SetAccuracy(ExAccuracy);
									agent.SetStrength(ExStrength);
									agent.SetSpeed(ExSpeed);
									agent.statusEffects.AddTrait("NoFollowers");
									if (agent.gaveBlood < 1)
									{
										agent.gaveBlood = 1;
									}


								}
								// Needs curLevel above 1 in random mode.
								if (Crippling == 0)
								{
									if (___gc.sessionDataBig.curLevel > 1 || ZaldatoNPCPMod.PrefixPercentagesMode)
									{
										agent.agentRealName = "Athletic " + agent.agentRealName;
										// Strength and speed are set to 3 outright.
										agent.SetStrength(3);
										agent.SetSpeed(3);
										if (agent.gaveBlood < 1)
										{
											agent.gaveBlood = 1;
										}
									}
								}
								// Treasured uses the four Ex rolls as pickers, giving exactly four
								// items, one from each group of four. With ExSpeed 2, ExToughness
								// 0, ExAccuracy 3 and ExStrength 1, the agent gets a Giantizer, a
								// BraceletStrength, an ArmorDurabilityDoubler and a SkeletonKey.
								if (Strength == 1)
									{
									agent.agentRealName = "Treasured " + agent.agentRealName;
									if (ExSpeed == 0)
									{
										agent.inventory.AddItem("ResurrectionShampoo", 1);
									}
									if (ExSpeed == 1)
									{
										agent.inventory.AddItem("Steroids", 1);
									}
									if (ExSpeed == 2)
									{
										agent.inventory.AddItem("Giantizer", 1);
									}
									if (ExSpeed == 3)
									{
										agent.inventory.AddItem("Cocaine", 1);
									}
									if (ExToughness == 0)
									{
										agent.inventory.AddItem("BraceletStrength", 100);
									}
									if (ExToughness == 1)
									{
										agent.inventory.AddItem("BulletproofVest", 100);
									}
									if (ExToughness == 2)
									{
										agent.inventory.AddItem("CodPiece", 100);
									}
									if (ExToughness == 3)
									{
										agent.inventory.AddItem("FireproofSuit", 100);
									}
									if (ExAccuracy == 0)
									{
										agent.inventory.AddItem("HackingTool", 2);
									}
									if (ExAccuracy == 1)
									{
										agent.inventory.AddItem("Hypnotizer2", 2);
									}
									if (ExAccuracy == 2)
									{
										agent.inventory.AddItem("MeleeDurabilityDoubler", 1);
									}
									if (ExAccuracy == 3)
									{
										agent.inventory.AddItem("ArmorDurabilityDoubler", 1);
									}
									if (ExStrength == 0)
									{
										agent.inventory.AddItem("PortableSellOMatic", 1);
									}
									if (ExStrength == 1)
									{
										agent.inventory.AddItem("SkeletonKey", 1);
									}
									if (ExStrength == 2)
									{
										agent.inventory.AddItem("Taser", 1);
									}
									if (ExStrength == 3)
									{
										agent.inventory.AddItem("PlasmaSword", 200);
									}
									// Every Strength prefix gives rank 6, above any Crippling
									// prefix.
									if (agent.gaveBlood < 6)
									{
										agent.gaveBlood = 6;
									}

								}
								if (Strength == 2)
									{
									agent.agentRealName = "Gifted " + agent.agentRealName;
									agent.statusEffects.AddTrait("KnockbackLess2");
									// Gifted has no gate. Endurance rises by 50 and accuracy and
									// strength by 7, all from the current values.
									agent.SetEndurance(agent.enduranceStatMod + 50);
									agent.SetAccuracy(agent.accuracyStatMod + 7);
									agent.SetStrength(agent.strengthStatMod + 7);
									agent.SetSpeed(agent.speedStatMod + 1);
									if (agent.gaveBlood < 6)
									{
										agent.gaveBlood = 6;
									}

								}
								if (Strength == 3)
								{
									// Sniping needs the agent to be allowed weapons and guns, and
									// adds 17 accuracy.
									if (!agent.statusEffects.hasTrait("CantUseWeapons") && !agent.statusEffects.hasTrait("CantUseWeapons2") && !agent.statusEffects.hasTrait("CantUseGuns"))
									{
										agent.agentRealName = "Sniping " + agent.agentRealName;
										agent.SetAccuracy(agent.accuracyStatMod + 17);
										agent.modGunSkill = 2;
										agent.inventory.AddItem("Pistol", 30);
										agent.inventory.AddItem("Revolver", 1);
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}
									}
								}
								// Tyrannical also skips agents with preventStatusEffects.
								if (Strength == 4 && !agent.preventStatusEffects && !agent.statusEffects.hasTrait("CantUseWeapons") && !agent.statusEffects.hasTrait("CantUseWeapons2") && !agent.statusEffects.hasTrait("CantUseGuns"))
								{
									agent.agentRealName = "Tyrannical " + agent.agentRealName;
									agent.statusEffects.AddTrait("KnockbackLess2");
									agent.statusEffects.AddStatusEffect("Enraged", 9999);
									agent.SetEndurance(agent.enduranceStatMod + 70);
									agent.SetAccuracy(agent.accuracyStatMod + 9);
									agent.SetStrength(agent.strengthStatMod + 9);
									agent.SetSpeed(agent.speedStatMod + 2);
									agent.modGunSkill = 2;
									agent.modMeleeSkill = 2;
									agent.inventory.AddItem("MachineGun", 40);
									agent.inventory.AddItem("Flamethrower", 60);
									agent.inventory.AddItem("Sledgehammer", 200);
									agent.inventory.AddItem("ShrinkRay", 8);
									if (agent.gaveBlood < 6)
									{
										agent.gaveBlood = 6;
									}
								}
								// This guard covers only the Strength values 5 to 14. Ghosts,
								// killer robots, agents at gaveBlood 14 and agents named WerewolfB
								// are kept out of them.
								if (agent.agentName != "Ghost" && !agent.killerRobot && agent.gaveBlood != 14 && agent.agentName != "WerewolfB")
								{
									if (Strength == 5)
									{
										agent.agentRealName = "Wolf-Training " + agent.agentRealName;
										// Three WerewolfB agents are spawned near the agent, each
										// aligned both ways with it and set to follow it. Each is
										// then renamed Wolf and given the Diminutive trait.
										Agent wolf1 = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "WerewolfB");
										wolf1.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
										agent.relationships.SetRelInitial(wolf1, "Aligned");
										wolf1.SetFollowing(___gc.agentList[i]);
										Agent wolf2 = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "WerewolfB");
										wolf2.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
										agent.relationships.SetRelInitial(wolf2, "Aligned");
										wolf2.SetFollowing(___gc.agentList[i]);
										Agent wolf3 = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "WerewolfB");
										wolf3.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
										agent.relationships.SetRelInitial(wolf3, "Aligned");
										wolf3.SetFollowing(___gc.agentList[i]);
										wolf1.agentRealName = "Wolf";
										wolf1.statusEffects.AddTrait("Diminutive");
										wolf2.agentRealName = "Wolf";
										wolf2.statusEffects.AddTrait("Diminutive");
										wolf3.agentRealName = "Wolf";
										wolf3.statusEffects.AddTrait("Diminutive");
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}

									}
									if (Strength == 6)
									{
										agent.agentRealName = "Mythical " + agent.agentRealName;
										agent.statusEffects.AddTrait("BulletsCauseFire");
										agent.statusEffects.AddTrait("KnockbackLess2");
										agent.statusEffects.AddTrait("ResistBulletsTrait2");
										agent.statusEffects.AddTrait("FireproofSkin2");
										agent.combat.canTakeDrugs = true;
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}
									}
									// Defensive and Shockful also skip agents with
									// preventStatusEffects.
									if (Strength == 7 && !agent.preventStatusEffects)
									{
										agent.agentRealName = "Defensive " + agent.agentRealName;
										agent.modMeleeSkill = 2;
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}
									}
									if (Strength == 8 && !agent.preventStatusEffects)
									{
										agent.agentRealName = "Overreacting " + agent.agentRealName;
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}
									}
									// Self-Cloning and Scary change only the name and the rank in
									// this method.
									if (Strength == 11)
									{
										agent.agentRealName = "Self-Cloning " + agent.agentRealName;
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}
									}
									if (Strength == 12)
									{
										agent.agentRealName = "Scary " + agent.agentRealName;
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}
									}
									if (Strength == 14 && !agent.preventStatusEffects)
									{
										agent.agentRealName = "Shockful " + agent.agentRealName;
										if (agent.gaveBlood < 6)
										{
											agent.gaveBlood = 6;
										}
									}
								}
								// Each pass rolls Normal again, so with several passes a Mayor can
								// get "Some" more than once.
								if (agent.agentName == "Mayor" && Normal == 0)
								{
									agent.agentRealName = "Some " + agent.agentRealName;
								}
								// Boss promotion needs room under the configured maximum and a
								// boss value the earlier steps did not cancel.
								if (bossCount < ZaldatoNPCPMod.configPrefixMaximumBosses.Value && bossPrefix != -1)
								{
									// Bosses appear only on levels 3, 6, 9, 12 and 15, unless the
									// BossRush challenge is active. The NoBosses check below
									// overrides both.
									if (___gc.sessionDataBig.curLevel == 3 || ___gc.sessionDataBig.curLevel == 6 || ___gc.sessionDataBig.curLevel == 9 || ___gc.sessionDataBig.curLevel == 12 || ___gc.sessionDataBig.curLevel == 15 || ___gc.sessionDataBig.challenges.Contains("BossRush[MNPCP]"))
									{
										// The agent must be able to see, be free of
										// preventStatusEffects, have no owner or prisoner value,
										// be allowed weapons and guns, not be a Ghost or killer
										// robot, not be at gaveBlood 14, and not have "Slave" or
										// "Determined" in its real name.
										if (!___gc.sessionDataBig.challenges.Contains("NoBosses[MNPCP]") && agent.LOSRange != 0f && !agent.preventStatusEffects && agent.ownerID == 0 && agent.prisoner == 0 && !agent.statusEffects.hasTrait("CantUseWeapons") && !agent.statusEffects.hasTrait("CantUseWeapons2") && !agent.statusEffects.hasTrait("CantUseGuns") && agent.agentName != "Ghost" && !agent.killerRobot && agent.gaveBlood != 14 && !agent.agentRealName.Contains("Slave") && !agent.agentRealName.Contains("Determined"))
										{
											// The count rises before the boss branch runs. Each
											// promotion, on any agent and any pass, takes one
											// place from the configured maximum.
											bossCount++;
											if (bossPrefix == 1)
											{
												agent.agentRealName = "Slums-Expert " + agent.agentRealName;
												agent.SetAccuracy(agent.accuracyStatMod + 1);
												agent.SetStrength(agent.strengthStatMod + 1);
												// Under the cmChallenge flag, most bosses get extra
												// speed on top of their stat gains.
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 2);
												}
												agent.SetEndurance(agent.enduranceStatMod + 12);
												agent.wontFlee = true;
												agent.mustFlee = false;
												// Bosses set gaveBlood to 7 outright, and the
												// activation block below acts on that value.
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 2)
											{
												agent.agentRealName = "Slum-Leading " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.SetAccuracy(agent.accuracyStatMod + 1);
												agent.SetStrength(agent.strengthStatMod + 1);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 2);
												}
												// Every non-player Hobo in the list is woken,
												// speaks, is aligned both ways with the boss and
												// follows it. The boss gains 1 endurance per Hobo,
												// so four Hobos add 4.
												for (int m = 0; m < ___gc.agentList.Count; m++)
												{
													if (___gc.agentList[m].isPlayer == 0 && ___gc.agentList[m].agentName == "Hobo")
													{
														___gc.agentList[m].SetBrainActive(true);
														___gc.agentList[m].agentActive = true;
														___gc.spawnerMain.SpawnTalkText((PlayfieldObject)___gc.agentList[m], "'" + agent.agentRealName + "' is here, let's celebrate!!", false);
														agent.SetEndurance(agent.enduranceStatMod + 1);
														agent.wontFlee = true;
														agent.mustFlee = false;
														___gc.agentList[m].relationships.SetRelInitial(___gc.agentList[i], "Aligned");
														___gc.agentList[m].relationships.SetRelInitial(___gc.agentList[m], "Aligned");
														agent.relationships.SetRelInitial(___gc.agentList[m], "Aligned");
														___gc.agentList[m].SetFollowing(___gc.agentList[i]);
													}
												}
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 3)
											{
												agent.agentRealName = "Slum-Destroying " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.SetAccuracy(agent.accuracyStatMod + 4);
												agent.SetStrength(agent.strengthStatMod + 4);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 2);
												}
												agent.SetEndurance(agent.enduranceStatMod + 12);
												agent.statusEffects.AddTrait("ExplosionsBreakEverything");
												agent.statusEffects.AddTrait("ExplosionsDontDamageCauser");
												agent.inventory.AddItem("Shotgun", 12);
												agent.inventory.AddItem("Axe", 200);
												// Every agent in the list, players included, is set
												// Hateful toward the boss with hate 5, and the boss
												// toward them. This is the reverse of the recruiting
												// bosses.
												for (int n = 0; n < ___gc.agentList.Count; n++)
												{
													agent.wontFlee = true;
													agent.mustFlee = false;
													___gc.agentList[n].relationships.SetRelInitial(___gc.agentList[i], "Hateful");
													agent.relationships.SetRelInitial(___gc.agentList[n], "Hateful");
													___gc.agentList[n].relationships.SetRelHate(___gc.agentList[i], 5);
													agent.relationships.SetRelHate(___gc.agentList[n], 5);
												}
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 11)
											{
												agent.agentRealName = "Hard-Working " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												// Hard-Working loses 1 speed, from the current
												// value, and gains 25 endurance.
												agent.SetSpeed(agent.speedStatMod - 1);
												agent.SetEndurance(agent.enduranceStatMod + 25);
												agent.inventory.AddItem("Sledgehammer", 200);
												agent.inventory.AddItem("HardHat", 200);
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 12)
											{
												agent.agentRealName = "Blacksmith-Like " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.SetAccuracy(agent.accuracyStatMod + 5);
												agent.SetStrength(agent.strengthStatMod + 7);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 4);
												}
												agent.SetEndurance(agent.enduranceStatMod + 25);
												agent.inventory.AddItem("Sledgehammer", 200);
												agent.inventory.AddItem("Flamethrower", 80);
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 13)
											{
												agent.agentRealName = "Gun-Making " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.SetAccuracy(agent.accuracyStatMod + 7);
												agent.SetStrength(agent.strengthStatMod + 5);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 4);
												}
												agent.SetEndurance(agent.enduranceStatMod + 25);
												agent.inventory.AddItem("Pistol", 30);
												agent.inventory.AddItem("MachineGun", 40);
												agent.inventory.AddItem("Revolver", 7);
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 21)
											{
												agent.agentRealName = "Disease-Infested " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												// Disease-Infested trades accuracy and speed for +12
												// strength and +40 endurance. Adding CantUseWeapons2
												// also keeps it from being picked again as a boss on
												// later passes.
												agent.SetAccuracy(agent.accuracyStatMod - 2);
												agent.SetStrength(agent.strengthStatMod + 12);
												agent.SetSpeed(agent.speedStatMod - 3);
												agent.SetEndurance(agent.enduranceStatMod + 40);
												agent.statusEffects.AddTrait("CantUseWeapons2");
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 22)
											{
												agent.agentRealName = "Jungle-Master " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.statusEffects.GiveSpecialAbility("Lunge");
												agent.SetAccuracy(agent.accuracyStatMod + 2);
												agent.SetStrength(agent.strengthStatMod + 2);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 2);
												}
												agent.SetEndurance(agent.enduranceStatMod + 40);
												// Same recruiting pattern as Slum-Leading, applied
												// to non-player agents named Gorilla, with +1 boss
												// endurance for each.
												for (int gorillaIndex = 0; gorillaIndex < ___gc.agentList.Count; gorillaIndex++)
												{
													if (___gc.agentList[gorillaIndex].isPlayer == 0 && ___gc.agentList[gorillaIndex].agentName == "Gorilla")
													{
														___gc.agentList[gorillaIndex].SetBrainActive(true);
														___gc.agentList[gorillaIndex].agentActive = true;
														___gc.spawnerMain.SpawnTalkText((PlayfieldObject)___gc.agentList[gorillaIndex], "Ook, ook ook!", false);
														agent.SetEndurance(agent.enduranceStatMod + 1);
														agent.wontFlee = true;
														agent.mustFlee = false;
														___gc.agentList[gorillaIndex].relationships.SetRelInitial(___gc.agentList[i], "Aligned");
														___gc.agentList[gorillaIndex].relationships.SetRelInitial(___gc.agentList[gorillaIndex], "Aligned");
														agent.relationships.SetRelInitial(___gc.agentList[gorillaIndex], "Aligned");
														___gc.agentList[gorillaIndex].SetFollowing(___gc.agentList[i]);
													}
												}
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 23)
											{
												agent.agentRealName = "Lunatical " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.SetAccuracy(agent.accuracyStatMod + 4);
												agent.SetStrength(agent.strengthStatMod + 4);
												agent.SetSpeed(agent.speedStatMod + 3);
												agent.SetEndurance(agent.enduranceStatMod + 40);
												// The doll is spawned as a Hobo, renamed, given a
												// category entry, and aligned with the boss. It
												// copies the boss's speedStatMod as it stands at
												// this moment, after the +3 above.
												Agent voodooDoll = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "Hobo");
												voodooDoll.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
												voodooDoll.agentRealName = "Living Voodoo Doll";
												voodooDoll.agentCategories.Add("Voidless[MNPCP]");
												voodooDoll.SetBrainActive(true);
												voodooDoll.agentActive = true;
												voodooDoll.agentHitboxScript.eyesColor = new Color32(94, 66, 49, byte.MaxValue);
												voodooDoll.agentHitboxScript.skinColor = new Color32(94, 66, 49, byte.MaxValue);
												voodooDoll.agentHitboxScript.hairColor = new Color32(94, 66, 49, byte.MaxValue);
												voodooDoll.LOSRange = 0f;
												voodooDoll.wontFlee = true;
												voodooDoll.SetSpeed(agent.speedStatMod);
												voodooDoll.inhuman = true;
												voodooDoll.preventStatusEffects = true;
												voodooDoll.preventsMindControl = true;
												voodooDoll.SetEndurance(20);
												agent.relationships.SetRelInitial(voodooDoll, "Aligned");
												voodooDoll.SetFollowing(___gc.agentList[i]);
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 31)
											{
												agent.agentRealName = "Drug-Overdosing " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.SetEndurance(agent.enduranceStatMod + 70);
												agent.combat.canTakeDrugs = false;
												agent.modGunSkill = 2;
												agent.modMeleeSkill = 2;
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 32)
											{
												agent.agentRealName = "Crime-Influencing " + agent.agentRealName;
												agent.SetAccuracy(agent.accuracyStatMod + 7);
												agent.SetStrength(agent.strengthStatMod + 7);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 2);
												}
												agent.modGunSkill = 2;
												agent.modMeleeSkill = 2;
												agent.wontFlee = true;
												agent.mustFlee = false;
												// Every non-player Thief, Mafia, Gangbanger or
												// GangbangerB other than the boss is woken,
												// strengthened, renamed "Malicious", aligned to the
												// boss and followed by 4 extra boss endurance. With
												// five gang members, the boss gains 20.
												for (int gangIndex = 0; gangIndex < ___gc.agentList.Count; gangIndex++)
												{
													if (___gc.agentList[gangIndex].isPlayer == 0 && ___gc.agentList[gangIndex] != agent)
													{
														if (___gc.agentList[gangIndex].agentName == "Thief" || ___gc.agentList[gangIndex].agentName == "Mafia" || ___gc.agentList[gangIndex].agentName == "Gangbanger" || ___gc.agentList[gangIndex].agentName == "GangbangerB")
														{
															___gc.agentList[gangIndex].SetBrainActive(true);
															___gc.agentList[gangIndex].agentActive = true;
															agent.SetEndurance(agent.enduranceStatMod + 4);
															___gc.agentList[gangIndex].modGunSkill = 2;
															___gc.agentList[gangIndex].modMeleeSkill = 2;
															___gc.agentList[gangIndex].statusEffects.AddStatusEffect("Toughened[MNPCP]");
															___gc.agentList[gangIndex].agentRealName = "Malicious " + ___gc.agentList[gangIndex].agentRealName;
															___gc.agentList[gangIndex].relationships.SetRelInitial(___gc.agentList[i], "Aligned");
															// Each recruited gang member is aligned both ways
															// with every other gang agent. The work grows with
															// the square of the list size.
															for (int otherIndex = 0; otherIndex < ___gc.agentList.Count; otherIndex++)
															{
																if (___gc.agentList[otherIndex].isPlayer == 0 && ___gc.agentList[otherIndex] != ___gc.agentList[gangIndex])
																{
																	if (___gc.agentList[otherIndex].agentName == "Thief" || ___gc.agentList[otherIndex].agentName == "Mafia" || ___gc.agentList[otherIndex].agentName == "Gangbanger" || ___gc.agentList[otherIndex].agentName == "GangbangerB")
																	{
																		___gc.agentList[gangIndex].relationships.SetRelInitial(___gc.agentList[otherIndex], "Aligned");
																		___gc.agentList[otherIndex].relationships.SetRelInitial(___gc.agentList[gangIndex], "Aligned");
																	}
																}
															}
															agent.relationships.SetRelInitial(___gc.agentList[gangIndex], "Aligned");
														}
													}
												}
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 33)
											{
												agent.agentRealName = "Well-Equipped " + agent.agentRealName;
												agent.SetAccuracy(agent.accuracyStatMod + 7);
												agent.SetStrength(agent.strengthStatMod + 7);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 5);
												}
												agent.SetEndurance(agent.enduranceStatMod + 70);
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.modGunSkill = 2;
												agent.modMeleeSkill = 2;
												agent.inventory.AddItem("Shotgun", 12);
												agent.inventory.AddItem("MachineGun", 40);
												agent.inventory.AddItem("Revolver", 7);
												agent.inventory.AddItem("FireproofSuit", 200);
												agent.inventory.AddItem("GasMask", 200);
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 41)
											{
												agent.agentRealName = "Advanced " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.SetAccuracy(agent.accuracyStatMod + 5);
												agent.SetStrength(agent.strengthStatMod + 5);
												if (cmChallenge)
												{
													agent.SetSpeed(agent.speedStatMod + 5);
												}
												agent.SetEndurance(agent.enduranceStatMod + 200);
												agent.modGunSkill = 2;
												agent.modMeleeSkill = 2;
												// The Advanced boss gets an alien and a combat bot
												// beside it. All three are aligned with each other
												// in both directions, and all three get
												// DontHitAligned so they do not strike one another.
												Agent alien = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "Alien");
												alien.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
												alien.agentRealName = "Elemental Alien";
												alien.agentHitboxScript.eyesColor = new Color32(byte.MaxValue, 0, byte.MaxValue, byte.MaxValue);
												alien.agentHitboxScript.skinColor = new Color32(byte.MaxValue, 0, byte.MaxValue, byte.MaxValue);
												alien.agentHitboxScript.hairColor = new Color32(byte.MaxValue, 0, byte.MaxValue, byte.MaxValue);
												alien.agentHitboxScript.bodyColor = new Color32(byte.MaxValue, 0, byte.MaxValue, byte.MaxValue);
												alien.agentHitboxScript.legsColor = new Color32(byte.MaxValue, 0, byte.MaxValue, byte.MaxValue);
												alien.wontFlee = true;
												alien.SetSpeed(1);
												alien.preventStatusEffects = true;
												alien.preventsMindControl = true;
												alien.inhuman = true;
												alien.SetEndurance(50);
												agent.relationships.SetRelInitial(alien, "Aligned");
												alien.SetFollowing(___gc.agentList[i]);
												Agent combatBot = ___gc.spawnerMain.SpawnAgent(___gc.tileInfo.FindLocationNearLocation(((PlayfieldObject)agent).tr.position, ___gc.agentList[i], 0.32f, 0.96f, true, false), (PlayfieldObject)null, "CopBot");
												combatBot.relationships.SetRelInitial(___gc.agentList[i], "Aligned");
												combatBot.relationships.SetRelInitial(alien, "Aligned");
												alien.relationships.SetRelInitial(combatBot, "Aligned");
												combatBot.agentRealName = "Combat Bot";
												combatBot.agentHitboxScript.eyesColor = new Color32(0, 0, byte.MaxValue, byte.MaxValue);
												combatBot.agentHitboxScript.skinColor = new Color32(0, 0, byte.MaxValue, byte.MaxValue);
												combatBot.agentHitboxScript.hairColor = new Color32(0, 0, byte.MaxValue, byte.MaxValue);
												combatBot.agentHitboxScript.bodyColor = new Color32(0, 0, byte.MaxValue, byte.MaxValue);
												combatBot.agentHitboxScript.legsColor = new Color32(0, 0, byte.MaxValue, byte.MaxValue);
												combatBot.wontFlee = true;
												combatBot.SetSpeed(agent.speedStatMod);
												combatBot.preventStatusEffects = true;
												combatBot.preventsMindControl = true;
												combatBot.inhuman = true;
												combatBot.SetEndurance(50);
												combatBot.SetStrength(12);
												agent.relationships.SetRelInitial(combatBot, "Aligned");
												combatBot.SetFollowing(___gc.agentList[i]);
												alien.relationships.SetRelInitial(combatBot, "Aligned");
												combatBot.relationships.SetRelInitial(alien, "Aligned");
												combatBot.relationships.SetRelInitial(agent, "Aligned");
												alien.relationships.SetRelInitial(agent, "Aligned");
												alien.statusEffects.AddTrait("DontHitAligned");
												combatBot.statusEffects.AddTrait("DontHitAligned");
												agent.statusEffects.AddTrait("DontHitAligned");
												agent.inventory.AddItem("PlasmaSword", 500);
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 42)
											{
												agent.agentRealName = "Army-Raising " + agent.agentRealName;
												agent.wontFlee = true;
												agent.mustFlee = false;
												agent.modGunSkill = 2;
												agent.modMeleeSkill = 2;
												agent.SetAccuracy(agent.accuracyStatMod + 3);
												agent.SetStrength(agent.strengthStatMod + 3);
												agent.SetSpeed(agent.speedStatMod - 1);
												agent.SetEndurance(agent.enduranceStatMod + 200);
												agent.statusEffects.AddTrait("DontHitAligned");
												// Army-Raising gains 200 endurance and loses 1
												// speed, both relative, and gets a sword with an
												// amount of 1000.
												agent.inventory.AddItem("Sword", 1000);
												agent.gaveBlood = 7;
											}
											if (bossPrefix == 43)
											{
												agent.agentRealName = "City-Demolishing " + agent.agentRealName;
												agent.SetAccuracy(agent.accuracyStatMod + 9);
												agent.SetStrength(agent.strengthStatMod + 9);
												agent.SetEndurance(agent.enduranceStatMod + 200);
												agent.modGunSkill = 2;
												agent.modMeleeSkill = 2;
												agent.statusEffects.AddStatusEffect("Enraged", 9999);
												agent.statusEffects.AddTrait("ExplosionsBreakEverything");
												agent.statusEffects.AddTrait("ExplosionsDontDamageCauser");
												agent.inventory.AddItem("Sledgehammer", 500);
												agent.inventory.AddItem("Axe", 500);
												// Same hate pattern as Slum-Destroying: every agent
												// in the list and the boss are set Hateful toward
												// each other with hate 5.
												for (int victimIndex = 0; victimIndex < ___gc.agentList.Count; victimIndex++)
												{
													agent.wontFlee = true;
													agent.mustFlee = false;
													___gc.agentList[victimIndex].relationships.SetRelInitial(___gc.agentList[i], "Hateful");
													agent.relationships.SetRelInitial(___gc.agentList[victimIndex], "Hateful");
													___gc.agentList[victimIndex].relationships.SetRelHate(___gc.agentList[i], 5);
													agent.relationships.SetRelHate(___gc.agentList[victimIndex], 5);
												}
												agent.gaveBlood = 7;
											}
										}
									}
								}
								// Covers bosses made on this pass or on earlier ones, and any
								// agent already at gaveBlood 7 or higher. The block wakes the
								// agent and fixes its flee flags, so it overrides Frightened or
								// Crazed.
								if (agent.gaveBlood >= 7)
								{
									agent.agentActive = true;
									agent.SetBrainActive(true);
									agent.preventsMindControl = true;
									agent.inhuman = true;
									agent.wontFlee = true;
									agent.mustFlee = false;
								}
								// The EM challenge also zeroes the three skill modifiers on every
								// pass. If the CM challenge is active too, the block below raises
								// non-Mayor skills back to at least 2 straight after.
								if (___gc.sessionDataBig.challenges.Contains("EM[MNPCP]") && agent.gaveBlood >= 7)
								{
									// This cuts maximum health to a quarter once, for example
									// 200 becomes 50. The current health is refilled to the new
									// maximum at the end.
									if (!emHealthCut)
									{
										agent.healthMax = agent.healthMax * 0.25f;//decrease
										emHealthCut = true;
									}
									agent.modGunSkill = 0;
									agent.modToughness = 0;
									agent.modMeleeSkill = 0;
								}
								// The challenge list is checked again here rather than through
								// cmChallenge; both read the same entry.
								if (___gc.sessionDataBig.challenges.Contains("CM[MNPCP]"))
								{
									// Non-Mayor agents get every skill raised to at least 2.
									// Values already 2 or higher are left alone.
									if (agent.agentName != "Mayor")
									{
										if (agent.modMeleeSkill < 2)
										{
											agent.modMeleeSkill = 2;
										}
										if (agent.modToughness < 2)
										{
											agent.modToughness = 2;
										}
										if (agent.modGunSkill < 2)
										{
											agent.modGunSkill = 2;
										}
									}
									// This runs on every pass. With a stack amount of 2, the Mayor
									// gets "God-like" and +160 endurance twice. Its gaveBlood of 7
									// is set after the activation and EM steps, so those apply
									// only on a later pass of the same call.
									if (agent.agentName == "Mayor")
									{
										agent.statusEffects.AddStatusEffect("Resurrection", 9999);
										agent.agentRealName = "God-like " + agent.agentRealName;
										agent.inhuman = true;
										agent.statusEffects.killProfiterAmmoCount = 5;
										agent.preventStatusEffects = false;
										agent.statusEffects.AddTrait("ExplosionsBreakEverything");
										agent.statusEffects.AddTrait("ExplosionsDontDamageCauser");
										agent.SetEndurance(agent.enduranceStatMod + 160);
										agent.SetAccuracy(agent.accuracyStatMod + 9);
										agent.SetStrength(agent.strengthStatMod + 9);
										// Speed is set to 0 outright.
										agent.SetSpeed(0);
										agent.gaveBlood = 7;
									}
								}
								// Runs at the end of every pass, after any EM health cut. Each
								// changed agent starts the level at full health for its new
								// maximum.
								agent.health = agent.healthMax;
							}
						}
					}
				}
			}
        }
    }
}

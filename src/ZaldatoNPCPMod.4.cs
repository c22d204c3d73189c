/*
 * Defines three custom NPCs: a relic-selling merchant, TalnotiaRule and its Collapsed form. Their
 * stats, looks and categories are set during agent setup, and the game's named random lists get
 * their hair, empty weapon slots and a tiered relic stock. Each handler receives the game object
 * it works on as __instance and acts only when agentName, agentRealName or the level type match,
 * so other agents pass through untouched. The interaction handlers give the merchant a greeting
 * and a Buy button, silence the other two, and step a HomeBase worker whose real name contains
 * Prefix through three dialogue lines. The death handler pays out bounty money and relic-driven
 * bag drops, and turns a dying TalnotiaRule into a Collapsed agent that hates every agent, with
 * gaveBlood values written at setup feeding the thresholds checked at death.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Random = UnityEngine.Random;
using BepInEx;
using RogueLibsCore;

using Process = System.Diagnostics.Process;
using BepInEx.Logging;
using Color = UnityEngine.Color;
using Color32 = UnityEngine.Color32;
using Object = UnityEngine.Object;

namespace BrisaNix
{
    public partial class ZaldatoNPCPMod : BaseUnityPlugin
    {
        public partial class MyPatches
        {
            //Agent Setup
            public static void Agent_SetupAgentStats(string transformationType, Agent __instance)
            {
                // The three name checks are separate ifs, but an agent has one agentName, so at
                // most one block runs. The merchant gets zero strength, endurance and accuracy,
                // two trading traits, and two status effects each added with the value 60.
                if (__instance.agentName == "RelicMerchant[MNPCP]")
                {
					__instance.SetStrength(0);
					__instance.SetEndurance(0);
					__instance.SetAccuracy(0);
					__instance.SetSpeed(3);
					__instance.inhuman = true;
					__instance.preventsMindControl = true;
					__instance.statusEffects.AddTrait("ArtOfTheDeal");
					__instance.statusEffects.AddTrait("GoodTrader");
					__instance.statusEffects.AddStatusEffect("Invincible", 60);
					__instance.statusEffects.AddStatusEffect("BossImmunity[MNPCP]", 60);
                    __instance.AddDesire("Supplies");
                    __instance.AddDesire("Technology");

					// Gives the merchant its special inventory; the Buy button in
					// AgentInteractions_DetermineButtons is offered only when
					// agent.hasSpecialInvDatabase is true.
					__instance.SetupSpecialInvDatabase();
					// A goal already set elsewhere is kept; only an empty or "None" goal is
					// replaced, by a pick between Guard and CuriousObject.
					if (__instance.defaultGoal == string.Empty || __instance.defaultGoal == "None")
					{
						__instance.SetDefaultGoal(__instance.gc.Choose("Guard", "CuriousObject"));
					}
					// Colour names go into customCharacterData first because the
					// GetColorFromString calls below read them back from there; reordering would
					// paint the hitbox with the previous names.
					__instance.customCharacterData.facialHair = "None";
					__instance.customCharacterData.legsColorName = "Black";
					__instance.customCharacterData.bodyColorName = "Blue";
					__instance.customCharacterData.eyesColorName = "Blue";
					__instance.customCharacterData.skinColorName = "PaleSkin";
					__instance.customCharacterData.startingHeadPiece = "Sunglasses";
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.bodyColorName, "Body", null);
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.legsColorName, "Legs", null);
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.eyesColorName, "Eyes", null);
					__instance.inventory.startingHeadPiece = __instance.customCharacterData.startingHeadPiece;
					__instance.agentHitboxScript.skinColorName = __instance.customCharacterData.skinColorName;
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.skinColorName, "Skin", null);
					// Only a client that is the local player, and not the server player, also
					// stores the skin colour as an int in oma.
					if (!__instance.gc.serverPlayer && __instance.localPlayer)
					{
						__instance.oma.skinColor = __instance.oma.convertColorToInt("X", null);
					}
					__instance.agentHitboxScript.SetUsesNewHead();
					__instance.agentHitboxScript.SetCantShowHairUnderHeadPiece();
					// Categories are cleared before Trade, Guns and Social are added, so none of
					// the agent's earlier categories survive; setInitialCategories then marks them
					// as set.
					__instance.agentCategories.Clear();
					__instance.agentCategories.Add("Trade");
					__instance.agentCategories.Add("Guns");
					__instance.agentCategories.Add("Social");

					// Health is refilled to healthMax after the stat changes above, so the
					// merchant starts at full health.
					__instance.health = __instance.healthMax;
					__instance.setInitialCategories = true;

                }
                // TalnotiaRule is made hard to reach and unseen: endurance 999, LOSRange 0, ghost,
                // invisible, and barred from status effects and mind control.
                if (__instance.agentName == "TalnotiaRule[MNPCP]")
                {
					__instance.SetStrength(0);
					__instance.SetEndurance(999);
					__instance.SetAccuracy(0);
					__instance.SetSpeed(3);
					__instance.LOSRange = 0;
					__instance.inhuman = true;
					__instance.preventStatusEffects = true;
					__instance.ghost = true;
					__instance.invisible = true;
					__instance.preventsMindControl = true;

					if (__instance.defaultGoal == string.Empty || __instance.defaultGoal == "None")
					{
					    __instance.SetDefaultGoal(__instance.gc.Choose("Guard", "CuriousObject"));
					}
					// Unlike the merchant block, no startingHeadPiece is chosen here, so the
					// inventory copy below passes on whatever customCharacterData already holds.
					__instance.customCharacterData.facialHair = "None";
					__instance.customCharacterData.legsColorName = "Black";
					__instance.customCharacterData.bodyColorName = "Black";
					__instance.customCharacterData.eyesColorName = "Purple";
					__instance.customCharacterData.skinColorName = "Purple";
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.bodyColorName, "Body", null);
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.legsColorName, "Legs", null);
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.eyesColorName, "Eyes", null);
					__instance.inventory.startingHeadPiece = __instance.customCharacterData.startingHeadPiece;
					__instance.agentHitboxScript.skinColorName = __instance.customCharacterData.skinColorName;
					__instance.agentHitboxScript.GetColorFromString(__instance.customCharacterData.skinColorName, "Skin", null);
					if (!__instance.gc.serverPlayer && __instance.localPlayer)
					{
						__instance.oma.skinColor = __instance.oma.convertColorToInt("X", null);
					}
					__instance.agentHitboxScript.SetUsesNewHead();
					__instance.agentHitboxScript.SetCantShowHairUnderHeadPiece();
					// The list is cleared and nothing is added, leaving TalnotiaRule with no
					// categories; the agent and its brain are then switched on explicitly, which
					// the merchant block does not do.
					__instance.agentCategories.Clear();

					__instance.health = __instance.healthMax;
					__instance.setInitialCategories = true;
					__instance.agentActive = true;
					__instance.SetBrainActive(true);
				}
				// Collapsed is the agent name spawned when TalnotiaRule dies in
				// StatusEffects_SetupDeath, so this block shapes that hostile copy.
				if (__instance.agentName == "Collapsed[MNPCP]")
                {
                    __instance.SetStrength(9);
                    __instance.SetEndurance(519);
					__instance.SetAccuracy(9);
					__instance.SetSpeed(3);
					__instance.inhuman = true;
					__instance.preventsMindControl = true;

					// A gaveBlood of 7 clears both death thresholds in StatusEffects_SetupDeath.
					// The bounty payout needs 1 or more and the BagLooter drop needs 3 or more,
					// when their other conditions also hold.
					__instance.gaveBlood = 7;
					__instance.wontFlee = true;
					__instance.mustFlee = false;
                    __instance.modMeleeSkill = 2;
                    __instance.modGunSkill = 2;
                    __instance.modToughness = 3;
					__instance.statusEffects.AddTrait("ExplosionsDontDamageCauser");

					if (__instance.defaultGoal == string.Empty || __instance.defaultGoal == "None")
					{
					    __instance.SetDefaultGoal(__instance.gc.Choose("Guard", "CuriousObject"));
					}

					// Colours are written as raw Color32 values on the hitbox rather than by name,
					// so no customCharacterData entries or GetColorFromString calls are involved.
					// Alpha 255 keeps each colour fully opaque, and body, legs and skin share the
					// value (161, 26, 219).
					__instance.agentHitboxScript.legsColor = new Color32(161, 26, 219, 255);
					__instance.agentHitboxScript.bodyColor = new Color32(161, 26, 219, 255);
					__instance.agentHitboxScript.skinColor = new Color32(161, 26, 219, 255);
					__instance.agentHitboxScript.eyesColor = new Color32(212, 21, 174, 255);
					__instance.agentHitboxScript.hairColor = new Color32(46, 46, 46, 255);

					__instance.agentCategories.Clear();
					__instance.health = __instance.healthMax;
					__instance.setInitialCategories = true;
					__instance.agentActive = true;
					__instance.SetBrainActive(true);
                }
			}

			public static void SetupDetails_MyPatch(bool notNew, InvItem __instance)
			{
            }

			// Patches to keep the PortableSellOMatic from selling NoSell items.
			public static bool PawnShopMachine_UseItemOnObject(InvItem item, int slotNum, string combineType, string useOnType)
			{
				if (item.Categories.Contains("NoSell[MNPCP]"))
				{
					return false;
				}

				return true;
            }

            public static bool ItemFunctions_CombineItems(InvItem item, Agent agent, InvItem otherItem, int slotNum, string combineType)
            {
                if (item.invItemName == "PortableSellOMatic" && otherItem.Categories.Contains("NoSell[MNPCP]"))
                {
                    return false;
                }

                return true;
            }

			public static void UseItem_MyPatch(InvItem item, Agent agent, ItemFunctions __instance)
			{

			}


			//// Random Generators
            // Hair
			public static void RandomSkinHair_fillSkinHair()
			{
				// Looks up the RandomSelection component on the ScriptObject scene object. Each
				// list name is the agentName plus a suffix, so renaming an agent breaks the link
				// to its list. Every list here gets a single element, which is its only entry.
				RandomSelection randomSelection = GameObject.Find("ScriptObject").GetComponent<RandomSelection>();
				RandomList randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]_HairType", "HairTypes", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Ponytail", 3);
				randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]_HairColor", "HairColors", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Red", 10);
				randomList = randomSelection.CreateRandomList("TalnotiaRule[MNPCP]_HairType", "HairTypes", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Balding", 3);
				randomList = randomSelection.CreateRandomList("TalnotiaRule[MNPCP]_HairColor", "HairColors", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Purple", 10);

            }

            // Weapons
			public static void RandomAgentWeapons_fillAgentWeapons()
			{
				// Five weapon-slot lists per custom NPC, fifteen in all, each hold just the entry
				// "Empty" with weight 8.
				RandomSelection randomSelection = GameObject.Find("ScriptObject").GetComponent<RandomSelection>();
				RandomList randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]Weapon1", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]Weapon2", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]Weapon3", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]Weapon4", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]Weapon5", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);

				randomList = randomSelection.CreateRandomList("TalnotiaRule[MNPCP]Weapon1", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("TalnotiaRule[MNPCP]Weapon2", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("TalnotiaRule[MNPCP]Weapon3", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("TalnotiaRule[MNPCP]Weapon4", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("TalnotiaRule[MNPCP]Weapon5", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);

				randomList = randomSelection.CreateRandomList("Collapsed[MNPCP]Weapon1", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("Collapsed[MNPCP]Weapon2", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("Collapsed[MNPCP]Weapon3", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("Collapsed[MNPCP]Weapon4", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
				randomList = randomSelection.CreateRandomList("Collapsed[MNPCP]Weapon5", "AgentWeapons", string.Empty);
				randomSelection.CreateRandomElement(randomList, "Empty", 8);
			}

			// Items
			public static void RandomItems_fillItems()
			{
				// The merchant's SpecialInv list holds tier list names rather than items, and
				// repeating an entry adds weight. The tiers total 50 for Common (5×10), 16 for
				// Uncommon (4×4), 9 for Rare (3×3), 4 for Epic (2×2) and 1 for Legendary, 80 in
				// all.
				RandomSelection randomSelection = GameObject.Find("ScriptObject").GetComponent<RandomSelection>();
				RandomList randomList = randomSelection.CreateRandomList("RelicMerchant[MNPCP]SpecialInv", "Items", "Item");

				randomSelection.CreateRandomElement(randomList, "CommonRelics[MNPCP]", 10);
				randomSelection.CreateRandomElement(randomList, "CommonRelics[MNPCP]", 10);
				randomSelection.CreateRandomElement(randomList, "CommonRelics[MNPCP]", 10);
				randomSelection.CreateRandomElement(randomList, "CommonRelics[MNPCP]", 10);
				randomSelection.CreateRandomElement(randomList, "CommonRelics[MNPCP]", 10);
				randomSelection.CreateRandomElement(randomList, "UncommonRelics[MNPCP]", 4);
				randomSelection.CreateRandomElement(randomList, "UncommonRelics[MNPCP]", 4);
				randomSelection.CreateRandomElement(randomList, "UncommonRelics[MNPCP]", 4);
				randomSelection.CreateRandomElement(randomList, "UncommonRelics[MNPCP]", 4);
				randomSelection.CreateRandomElement(randomList, "RareRelics[MNPCP]", 3);
				randomSelection.CreateRandomElement(randomList, "RareRelics[MNPCP]", 3);
				randomSelection.CreateRandomElement(randomList, "RareRelics[MNPCP]", 3);
				randomSelection.CreateRandomElement(randomList, "EpicRelics[MNPCP]", 2);
				randomSelection.CreateRandomElement(randomList, "EpicRelics[MNPCP]", 2);
				randomSelection.CreateRandomElement(randomList, "LegendaryRelics[MNPCP]", 1);

				// Each tier list names the relic items themselves, all at weight 3, so weight is
				// even within a tier; the list names must match the SpecialInv entries above
				// exactly. In order, the tiers hold 8, 7, 5, 4 and 1 relics.
				randomList = randomSelection.CreateRandomList("CommonRelics[MNPCP]", "Items", "Item");
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicMeleeSpeed", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicMageAura", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicFloorSyringe", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicInvisRush", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicFloorShovel", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicEnduranceIncreaser", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicMeleeIncreaser", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicAccuracyIncreaser", 3);

				randomList = randomSelection.CreateRandomList("UncommonRelics[MNPCP]", "Items", "Item");
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicShockerMelee", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicResterHeal", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicSentienceIncreaser", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicTranqThrice", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicBananaSlip", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicHeroSword", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicMedusa", 3);

				randomList = randomSelection.CreateRandomList("RareRelics[MNPCP]", "Items", "Item");
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicDoublePistol", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicGrassRun", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicSolarPower", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicWanderShark", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicScary", 3);

				randomList = randomSelection.CreateRandomList("EpicRelics[MNPCP]", "Items", "Item");
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicSwapper", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicBagLooter", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicVirusGiver", 3);
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicCrazyBuffer", 3);

				randomList = randomSelection.CreateRandomList("LegendaryRelics[MNPCP]", "Items", "Item");
				randomSelection.CreateRandomElement(randomList, "ItemMNPCP_RelicPureBat", 3);
			}

			//// Custom NPC Interactions
			// Custom interaction with agentRealName criteria.
			public static void Agent_Interact(Agent otherAgent, Agent __instance)
			{
				// Acts only in the HomeBase level, for an agent named Worker whose real name
				// contains Prefix; every such talk plays AgentTalk before any line is said.
				if (__instance.gc.levelType == "HomeBase")
				{
					if (__instance.agentRealName.Contains("Prefix"))
					{
						if (__instance.agentName == "Worker")
						{
                            __instance.gc.audioHandler.Play(__instance, "AgentTalk");
							// The Progress1 and Progress2 traits work as a talk counter on the
							// worker. The first talk says line one and adds Progress1, the second
							// says line two and adds Progress2, and each later talk says line
							// three.
							if (!__instance.HasTrait("Progress1"))
							{
								__instance.Say(__instance.gc.nameDB.GetName("ZaldatoPrefixesWorkerSay", "Dialogue"));
								__instance.AddTrait("Progress1");
								return;
							}
							if (!__instance.HasTrait("Progress2"))
							{
								__instance.Say(__instance.gc.nameDB.GetName("ZaldatoPrefixesWorkerSay2", "Dialogue"));
								__instance.AddTrait("Progress2");
								return;
							}
							__instance.Say(__instance.gc.nameDB.GetName("ZaldatoPrefixesWorkerSay3", "Dialogue"));
							// Two GetDirectoryName calls climb from the mod DLL to its folder's
							// parent, so a DLL at X\plugins\Mod.dll gives X\config\. The
							// NPCPrefixes config file there is opened in Notepad on every talk
							// after the second.
							string path = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)) + "\\config\\";
							Process.Start("notepad.exe", path + "Zaldato.streetsofrogue.NPCPrefixes.cfg");
						}
                    }
                }
			}

			//// Buy Buttons
			// Add the buy button to our prefix NPCs.
			public static bool AgentInteractions_DetermineButtons(Agent agent, Agent interactingAgent, List<string> buttons1, List<string> buttonsExtra1, List<int> buttonPrices1, AgentInteractions __instance)
			{
                // The custom handling runs for any non-player agent, any agent not knocked out, or
                // when a ghost interacts with someone other than itself; in every other case the
                // method goes straight to returning true.
                if (agent.isPlayer <= 0 || agent.KnockedOut() == false || (interactingAgent.ghost == true && agent != interactingAgent))
                {
                    if (agent.agentName != null)
                    {
						// The HomeBase prefix worker gets no buttons at all: the method returns
						// false before the switch, matching the dialogue path in Agent_Interact.
						bool NoBuyButton = false;
						if (agent.gc.levelType == "HomeBase")
						{
							if (agent.agentRealName.Contains("Prefix"))
                            {
								if (agent.agentName == "Worker")
								{
									NoBuyButton = true;
								}
                            }
						}

						if (NoBuyButton)
						{
							return false;
						}

						// Each custom NPC case returns false after its own handling, while any
						// other agentName leaves the switch and reaches return true.
						switch (agent.agentName)
						{
							case "RelicMerchant[MNPCP]":
								// Random.Range with int arguments excludes the upper bound, so the
								// roll is 0 to 4 and matches exactly one of the five checks.
								int randomIndex = Random.Range(0, 5);
								// The greeting is one of the five lines below, picked by the roll.
								int playerInt = randomIndex;
								if (playerInt == 0)
								{
									agent.Say("Need some powerups?");
								}
								if (playerInt == 1)
								{
									agent.Say("Wattsup?");
								}
								if (playerInt == 2)
								{
									agent.Say("Hello. Want some powerups?");
								}
								if (playerInt == 3)
								{
									agent.Say("Want some of my relics?");
								}
								if (playerInt == 4)
								{
									agent.Say("A relic a floor keeps the tyrants away~");
								}

								agent.gc.audioHandler.Play(agent, "AgentTalk");
								// Without a special inventory the merchant still greets and plays
								// its sound, but no Buy button is added.
								if (agent.hasSpecialInvDatabase)
								{
									buttons1.Add("Buy");
								}
								return false;
							case "TalnotiaRule[MNPCP]":
                                // TalnotiaRule picks one of five lines the same way, adds no
                                // buttons, and plays ItemFallInHole instead of the talk sound.
                                randomIndex = Random.Range(0, 5);
								if (randomIndex == 0)
								{
									agent.Say("...");
								}
								if (randomIndex == 1)
								{
									agent.Say("Just another day...");
								}
								if (randomIndex == 2)
								{
									agent.Say("Go away...");
								}
								if (randomIndex == 3)
								{
									agent.Say("What do you want?..");
								}
								if (randomIndex == 4)
								{
									agent.Say("Unavailable...");
								}
								agent.gc.audioHandler.Play(agent, "ItemFallInHole");
								return false;
							// Collapsed returns false with no line, sound or button.
							case "Collapsed[MNPCP]":
								return false;
						}
					}
				}

				return true;
			}

			// Upon death, TalnotiaRule spawns a hostile Collapsed duplicate.
			public static void StatusEffects_SetupDeath(PlayfieldObject damagerObject, bool killedOnClient, bool noSFX, StatusEffects __instance)
			{
				// Every death effect below is skipped while the dying agent has the Resurrection
				// status effect.
				if (!__instance.agent.statusEffects.hasStatusEffect("Resurrection"))
				{
					// A non-player whose real name contains Bountied and whose gaveBlood is 1 or
					// more drops one Money item with a count of 50 where it died.
					if (__instance.agent.agentRealName.Contains("Bountied") && __instance.agent.isPlayer == 0 && __instance.agent.gaveBlood >= 1)
					{
						InvItem invItem = new InvItem();
						invItem.invItemName = "Money";
						invItem.SetupDetails(false);
						invItem.invItemCount = 50;
						__instance.agent.gc.spawnerMain.SpawnItem(__instance.agent.curPosition, invItem);
					}
					if (__instance.agent.lastHitByAgent != null)
					{
						// The killer needs the PureBat relic, the Purification effect and a
						// BaseballBat equipped; the result is only a Purified status text over the
						// dead agent, and no effect is applied here.
						if (__instance.agent.lastHitByAgent.inventory.HasItem("ItemMNPCP_RelicPureBat") && __instance.agent.lastHitByAgent.statusEffects.hasStatusEffect("Purification[MNPCP]") && __instance.agent.lastHitByAgent.inventory.equippedWeapon.invItemName == "BaseballBat")
						{
							__instance.agent.gc.spawnerMain.SpawnStatusText(__instance.agent, "Buff", "Purified[MNPCP]", "StatusEffect");
						}
						if (__instance.agent.lastHitByAgent.inventory.HasItem("ItemMNPCP_RelicBagLooter") && __instance.agent.gaveBlood >= 3) 
						{
							// The loop runs once per BagLooter relic in the killer's stack, so a
							// stack of three gives three separate bag rolls.
							int itemCount = __instance.agent.lastHitByAgent.inventory.FindItem("ItemMNPCP_RelicBagLooter").invItemCount;
							for (int i = 0; i < itemCount; i++)
							{
								// The four chances are rolled in order and a later success
								// overwrites an earlier one, so the rarest successful roll wins.
								// If percentChance(n) succeeds n times in 100, one pass gives
								// White 10%, Purple 0.9×0.2 = 18%, Pink 0.9×0.8×0.45 = 32.4%,
								// Brown 0.9×0.8×0.55×0.8 = 31.68%, and nothing 0.2×0.55×0.8×0.9 =
								// 7.92%.
								string bagType = "None";
								if (__instance.agent.gc.percentChance(80))
								{
									bagType = "BrownBag";
                                }
								if (__instance.agent.gc.percentChance(45))
								{
									bagType = "PinkBag";
								}
								if (__instance.agent.gc.percentChance(20))
								{
									bagType = "PurpleBag";
								}
								if (__instance.agent.gc.percentChance(10))
								{
									bagType = "WhiteBag";
								}

								// Each bag that comes up is spawned at the corpse, with its count
								// taken from initCount after SetupDetails has run, and a
								// WindowDamage sound plays once per bag.
								if (bagType != "None")
								{
									InvItem invItem = new InvItem();
									if (bagType == "BrownBag")
									{
										invItem.invItemName = "ItemMNPCP_RelicBrownBag";
									}
									if (bagType == "PinkBag")
									{
										invItem.invItemName = "ItemMNPCP_RelicPinkBag";
									}
									if (bagType == "PurpleBag")
									{
										invItem.invItemName = "ItemMNPCP_RelicPurpleBag";
									}
									if (bagType == "WhiteBag")
									{
										invItem.invItemName = "ItemMNPCP_RelicWhiteBag";
									}
									invItem.SetupDetails(false);
									invItem.invItemCount = invItem.initCount;
									__instance.agent.gc.spawnerMain.SpawnItem(__instance.agent.curPosition, invItem);
									__instance.agent.gc.audioHandler.Play(__instance.agent, "WindowDamage");
								}

							}
                        }
					} 
					if (__instance.agent.agentName == "TalnotiaRule[MNPCP]")
					{
						// The Collapsed copy spawns where TalnotiaRule died and turns hostile to
						// every agent in the current list, and every agent turns hostile to it, in
						// both directions.
						Agent agent = __instance.agent.gc.spawnerMain.SpawnAgent(__instance.agent.curPosition, null, "Collapsed[MNPCP]");
						// SetRelInitial sets a Hateful starting relation and SetRelHate sets hate
						// 5, each applied from both sides for every agent in the list.
						for (int i = 0; i < agent.gc.agentList.Count; i++)
						{
							agent.gc.agentList[i].relationships.SetRelInitial(agent, "Hateful");
							agent.relationships.SetRelInitial(agent.gc.agentList[i], "Hateful");
							agent.relationships.SetRelHate(agent.gc.agentList[i], 5);
							agent.gc.agentList[i].relationships.SetRelHate(agent, 5);
						}
						// The particle effect and the LevelWarning sound play at the dead
						// TalnotiaRule's position, not at the new Collapsed agent, which says the
						// closing line.
						__instance.agent.SpawnParticleEffect("ExplosionPowerSap", __instance.agent.tr.position);
						__instance.agent.gc.audioHandler.Play(__instance.agent, "LevelWarning");
						agent.Say("Easter egg found... BUT AT WHAT COST?");
					}
				}
			}


		}
	}
}

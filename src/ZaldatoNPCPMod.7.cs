/*
 * Game-method hooks, each taking the object as `__instance`, adjust elevators, health bars, name
 * colors and dialogue for special non-player agents. An agent whose `gaveBlood` is 7 or more
 * counts as a boss. Such bosses lock the floor's exit elevator under the "CM[MNPCP]" challenge
 * until a player carries the Boss Key item, and they get a larger, moved health bar. Name labels
 * and cursor text are recolored by `gaveBlood` value or relic tier category. The bool hooks return
 * false to skip the game's usual handling and true to let it run.
 */
using BepInEx;
using BrisaNix.Properties;
using RogueLibsCore;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace BrisaNix
{
    public partial class ZaldatoNPCPMod: BaseUnityPlugin
    {
        public partial class MyPatches
        {

            /// <summary>
            /// Uses `damageThreshold` as a lock flag: 101 means locked and 102 means unlocked for
            /// good, because the scan below never overwrites 102. The key is found but not removed,
            /// so it can unlock more than one elevator.
            /// </summary>
            public static bool Elevator_Interact(Agent agent, Elevator __instance)
            {
                // Only elevators with `elevatorLocation` 1 are gated; any other location falls
                // through to the final `return true`.
                if (__instance.elevatorLocation == 1)
                {
                    // The lock applies only with this challenge on and without "Sandbox";
                    // otherwise the elevator behaves normally.
                    if (__instance.gc.sessionDataBig.challenges.Contains("CM[MNPCP]") && !__instance.gc.sessionDataBig.challenges.Contains("Sandbox"))
                    {
                        var foundName = "";

                        // Each qualifying boss, living or dead, marks the elevator as locked, so
                        // killing the boss does not clear the lock by itself.
                        for (int j = 0; j < __instance.gc.agentList.Count; j++)
                        {
                            Agent agent2 = __instance.gc.agentList[j];
                            // Agents named "Collapsed[MNPCP]" are left out here and in the name
                            // search below, so they never lock the elevator.
                            if (agent2.isPlayer == 0 && agent2.gaveBlood >= 7 && agent2.agentName != "Collapsed[MNPCP]")
                            {
                                // Keeps an earlier unlock: once the value is 102 it is not reset
                                // to 101 on later interactions.
                                if (__instance.damageThreshold != 102)
                                {
                                    __instance.damageThreshold = 101;
                                }
                            }
                            // Only living, non-zombified bosses are named in the prompt; with
                            // several, the last one in `agentList` is used.
                            if (agent2.isPlayer == 0 && agent2.gaveBlood >= 7 && agent2.dead == false && agent2.zombified == false && agent2.agentName != "Collapsed[MNPCP]")
                            {
                                foundName = agent2.agentRealName;
                            }
                        }
                        // A null agent skips the gate and the interaction proceeds via `return
                        // true`.
                        if (__instance.damageThreshold == 101 && agent != null)
                        {
                            InvItem invItem = null;
                            // Scans the whole inventory; any item with this name counts, and the
                            // last match is kept.
                            foreach (InvItem invItem2 in agent.agentInvDatabase.InvItemList)
                            {
                                if (invItem2.invItemName == "ItemMNPCP_BossKey")
                                {
                                    invItem = invItem2;
                                }
                            }
                            // With the key, the elevator is marked 102 and execution reaches
                            // `return true`, so this same interaction goes on to use the elevator.
                            if (invItem != null)
                            {
                                __instance.damageThreshold = 102;
                                __instance.gc.spawnerMain.SpawnTalkText(__instance, "Elevator unlocked.", true);
                            }
                            else
                            {
                                // Example: a boss with `gaveBlood` 9 that is still alive gives a
                                // prompt naming it; if it is dead, `foundName` stays empty and the
                                // generic Boss Key message is shown instead.
                                if (foundName != "")
                                {
                                    __instance.gc.spawnerMain.SpawnTalkText(__instance, "<color=red>Elevator locked! Please neutralize</color> ''" + foundName + "'' for the <color=yellow>unlock key.</color>", true);
                                }
                                if (foundName == "")
                                {
                                    __instance.gc.spawnerMain.SpawnTalkText(__instance, "Elevator locked! Please find the <color=yellow>Boss Key</color> and try again.", true);
                                }
                                // Ends the interaction before returning false, so the locked
                                // elevator is not used.
                                __instance.StopInteraction();
                                return false;
                            }
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Replaces health bar placement and sizing only for agents with `gaveBlood` 7 or more;
            /// all others return true and get the game's usual update.
            /// </summary>
            public static bool AgentHealthBar_LateUpdateAgentHealthBar(AgentHealthBar __instance)
            {
                if (__instance.agent.gaveBlood >= 7)
                {
                    if (__instance.agent.onCamera)
                    {
                        // Sprites scaled wider than 1 are placed from the sprite's x and the
                        // body's y; others from the body's x and the sprite's y, with a smaller
                        // base offset.
                        if (__instance.playfieldObject.objectSprite.tr.localScale.x > 1f)
                        {
                            // The offset term `scale / 1.6 - 0.625` is 0 at scale 1 and grows with
                            // size: at scale 2 it is 1.25 - 0.625 = 0.625, so the bar sits 1.9 +
                            // 0.625 = 2.525 units above the body plus `curPosY`. A z of -8 puts it
                            // in front of nearer layers.
                            __instance.tr.position = new Vector3(__instance.playfieldObject.objectSprite.tr.position.x, __instance.playfieldObject.tr.position.y + 1.9f + (__instance.playfieldObject.objectSprite.tr.localScale.x / 1.6f - 0.625f) + __instance.curPosY, -8f);
                        }
                        else
                        {
                            // At scale 1 or less the offset term is 0 or negative, so the bar sits
                            // 1.56 units above the sprite plus `curPosY`, moving down a little for
                            // smaller sprites.
                            __instance.tr.position = new Vector3(__instance.playfieldObject.tr.position.x, __instance.playfieldObject.objectSprite.tr.position.y + 1.56f + __instance.curPosY + (__instance.playfieldObject.objectSprite.tr.localScale.x / 1.6f - 0.625f), -8f);
                        }
                    }
                    // Stretches the bar to 5 times its width and 2 times its height relative to
                    // `curScale`, while depth keeps `curScale`.
                    __instance.tr.localScale = new Vector3(__instance.curScale * 5f, __instance.curScale * 2f, __instance.curScale);
                    // The countdown is done here because returning false skips the game's own
                    // update, which would otherwise tick `activeTime`; it can end slightly below
                    // zero.
                    if (__instance.activeTime > 0f)
                    {
                        __instance.activeTime -= Time.deltaTime;
                    }
                    // Position is updated only while the agent is on camera, but the scale and
                    // timer update every frame.
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Colors the name label of non-player agents with `ownerID` of 0 or less by their
            /// `gaveBlood` value from 0 to 14; any other value leaves the color unchanged.
            /// </summary>
            public static void ObjectInfo_LateUpdate(ObjectInfo __instance)
            {
                if (__instance != null && __instance.otherAgent != null)
                {
                    // Agents with a positive `ownerID` are skipped, so their labels keep the
                    // default color.
                    if (__instance.otherAgent.isPlayer == 0 && __instance.otherAgent.ownerID <= 0)
                    {
                        // Each check tests one exact value, so at most one branch applies, and the
                        // order of the checks does not matter. The palette matches the one in the
                        // cursor-text hook below.
                        if (__instance.otherAgent.gaveBlood == 13)
                        {
                            __instance.myText.color = new Color32(255, 0, 0, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 12)
                        {
                            __instance.myText.color = new Color32(255, 127, 0, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 11)
                        {
                            __instance.myText.color = new Color32(255, 255, 0, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 10)
                        {
                            __instance.myText.color = new Color32(0, 255, 0, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 9)
                        {
                            __instance.myText.color = new Color32(0, 0, 255, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 8)
                        {
                            __instance.myText.color = new Color32(75, 0, 130, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 7)
                        {
                            __instance.myText.color = new Color32(148, 0, 211, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 0)
                        {
                            __instance.myText.color = new Color32(149, 150, 161, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 1)
                        {
                            __instance.myText.color = new Color32(41, 194, 21, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 2)
                        {
                            __instance.myText.color = new Color32(40, 136, 252, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 3)
                        {
                            __instance.myText.color = new Color32(233, 38, 255, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 4)
                        {
                            __instance.myText.color = new Color32(255, 128, 0, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 5)
                        {
                            __instance.myText.color = new Color32(0, 255, 170, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 6)
                        {
                            __instance.myText.color = new Color32(190, 252, 3, 255);
                        }
                        if (__instance.otherAgent.gaveBlood == 14)
                        {
                            __instance.myText.color = new Color32(90, 114, 130, 255);
                        }
                    }
                }
            }

            /// <summary>
            /// Silences all dialogue from three named agent types by returning false; every other
            /// agent speaks as usual.
            /// </summary>
            public static bool Agent_SayDialogue(bool playerSayToAll, string type, bool importantText, NetworkInstanceId myNetID, Agent __instance)
            {
                if (__instance.agentName == "RelicMerchant[MNPCP]")
                {
                    return false;
                }
                if (__instance.agentName == "TalnotiaRule[MNPCP]")
                {
                    return false;
                }
                if (__instance.agentName == "Collapsed[MNPCP]")
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Recolors the hover text for items by relic tier and for agents by `gaveBlood`, after
            /// the text has been set. A `specificColor` of 999999 leaves the caller's color alone.
            /// </summary>
            public static void InvInterface_ShowCursorText(string myText, string myText2, PlayfieldObject myPlayfieldObject, int specificColor, InvInterface __instance)
            {
                if (myPlayfieldObject != null)
                {
                    // The cast relies on `playfieldObjectType` being "Item" only for actual `Item`
                    // objects.
                    if (myPlayfieldObject.playfieldObjectType == "Item" && specificColor != 999999)
                    {
                        Item item = (Item)myPlayfieldObject;
                        // The checks run in sequence, so if an item carried several tier
                        // categories, the last matching one (Legendary is checked last) sets the
                        // color.
                        if (item.invItem.Categories.Contains("Relic-Untiered[MNPCP]"))
                        {
                            __instance.cursorTextString.color = new Color32(245, 236, 69, 255);
                        }
                        if (item.invItem.Categories.Contains("Relic-Common[MNPCP]"))
                        {
                            __instance.cursorTextString.color = new Color32(156, 219, 107, 255);
                        }
                        if (item.invItem.Categories.Contains("Relic-Uncommon[MNPCP]"))
                        {
                            __instance.cursorTextString.color = new Color32(62, 121, 214, 255);
                        }
                        if (item.invItem.Categories.Contains("Relic-Rare[MNPCP]"))
                        {
                            __instance.cursorTextString.color = new Color32(235, 52, 213, 255);
                        }
                        if (item.invItem.Categories.Contains("Relic-Epic[MNPCP]"))
                        {
                            __instance.cursorTextString.color = new Color32(255, 128, 0, 255);
                        }
                        if (item.invItem.Categories.Contains("Relic-Legendary[MNPCP]"))
                        {
                            __instance.cursorTextString.color = new Color32(0, 255, 170, 255);
                        }
                        // Checked after the tier categories, so the Boss Key color wins even if
                        // the key also had a tier category.
                        if (item.invItem.invItemName == "ItemMNPCP_BossKey")
                        {
                            __instance.cursorTextString.color = new Color32(235, 52, 213, 255);
                        }
                    }
                    // The cast relies on `playfieldObjectType` being "Agent" only for actual
                    // `Agent` objects.
                    if (myPlayfieldObject.playfieldObjectType == "Agent" && specificColor != 999999)
                    {
                        Agent agent = (Agent)myPlayfieldObject;
                        // Uses the same filter and palette as the name label hook, so an agent's
                        // hover text matches its label color.
                        if (agent.isPlayer == 0 && agent.ownerID <= 0)
                        {
                            if (agent.gaveBlood == 13)
                            {
                                __instance.cursorTextString.color = new Color32(255, 0, 0, 255);
                            }
                            if (agent.gaveBlood == 12)
                            {
                                __instance.cursorTextString.color = new Color32(255, 127, 0, 255);
                            }
                            if (agent.gaveBlood == 11)
                            {
                                __instance.cursorTextString.color = new Color32(255, 255, 0, 255);
                            }
                            if (agent.gaveBlood == 10)
                            {
                                __instance.cursorTextString.color = new Color32(0, 255, 0, 255);
                            }
                            if (agent.gaveBlood == 9)
                            {
                                __instance.cursorTextString.color = new Color32(0, 0, 255, 255);
                            }
                            if (agent.gaveBlood == 8)
                            {
                                __instance.cursorTextString.color = new Color32(75, 0, 130, 255);
                            }
                            if (agent.gaveBlood == 7)
                            {
                                __instance.cursorTextString.color = new Color32(148, 0, 211, 255);
                            }
                            if (agent.gaveBlood == 0)
                            {
                                __instance.cursorTextString.color = new Color32(149, 150, 161, 255);
                            }
                            if (agent.gaveBlood == 1)
                            {
                                __instance.cursorTextString.color = new Color32(41, 194, 21, 255);
                            }
                            if (agent.gaveBlood == 2)
                            {
                                __instance.cursorTextString.color = new Color32(40, 136, 252, 255);
                            }
                            if (agent.gaveBlood == 3)
                            {
                                __instance.cursorTextString.color = new Color32(233, 38, 255, 255);
                            }
                            if (agent.gaveBlood == 4)
                            {
                                __instance.cursorTextString.color = new Color32(255, 128, 0, 255);
                            }
                            if (agent.gaveBlood == 5)
                            {
                                __instance.cursorTextString.color = new Color32(0, 255, 170, 255);
                            }
                            if (agent.gaveBlood == 6)
                            {
                                __instance.cursorTextString.color = new Color32(190, 252, 3, 255);
                            }
                            if (agent.gaveBlood == 14)
                            {
                                __instance.cursorTextString.color = new Color32(90, 114, 130, 255);
                            }
                        }
                    }
                }
            }
        }
    }
}

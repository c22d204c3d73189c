/*
 * Hooks into the game to add custom NPC behaviour, custom status effects and relic items, and to
 * recolour relic items by tier. The static methods in MyPatches take game objects through
 * Harmony-style injected parameters (__instance, ___gc, __result). Methods that take a ref
 * __result adjust a value the game has already computed. Methods that return bool return false to
 * stop the game's own logic. Status effects named with the [MNPCP] tag get their durations and
 * classification here, and are then read back in FindDamage, GetCurSpeed and Melee_Attack. A
 * recurring gate is a non-player agent with gaveBlood of 7 or more, and a damage result of exactly
 * 9999 is never scaled.
 */
using BepInEx;
using RogueLibsCore;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace BrisaNix
{
    public partial class ZaldatoNPCPMod : BaseUnityPlugin
    {

        public void AddRussianTranslations()
        {
        }

        public partial class MyPatches
        {

            /// <summary>
            /// Spawns one Worker at fixed coordinates on the home base level, sets it to guard and
            /// face 270 degrees, and wraps its real name in a Unity rich-text colour tag with a
            /// "Prefix " label before attaching the home base quest marker.
            /// </summary>
            public static void LoadLevel_HomeBaseAgentSpawns(LoadLevel __instance, ref GameController ___gc)
            {
                Agent agent = null;
                agent = ___gc.spawnerMain.SpawnAgent(new Vector3(56.52f, 62.72f, 0.00f), null, "Worker");
                agent.SetDefaultGoal("Guard");
                agent.startingAngle = 270;
                agent.agentRealName = "<color=blue>Prefix " + agent.agentRealName + "</color>";
                ___gc.quests.CreateQuestMarker(agent, null, "HomeBaseMarker", "ZaldatoPrefixesMarker");
            }

            /// <summary>
            /// Makes non-player agents whose real name contains "Miserable" and whose gaveBlood is
            /// nonzero pick up nearby money on the ground. The check runs only while interval
            /// line-of-sight checks are on and their timer is above 8.
            /// </summary>
            public static void BrainUpdate_MyUpdate(ref Agent ___agent, ref GameController ___gc)
            {
                if (___agent.losCheckAtIntervals && ___agent.isPlayer == 0 && ___agent.losCheckAtIntervalsTime > 8 && ___agent.agentRealName.Contains("Miserable") && ___agent.gaveBlood != 0)
                {
                    // The timer is reset before the scan, so the next scan waits until the timer
                    // passes 8 again, whether or not any money was found.
                    ___agent.losCheckAtIntervalsTime = 0;
                    if (!___agent.hasEmployer)
                    {
                        List<Item> moneyListForeach = ___gc.moneyList;
                        // The loop does not break on a match, so each qualifying item overwrites
                        // the GoGet target and the last match in moneyList order wins.
                        for (int i = 0; i < moneyListForeach.Count; i++)
                        {
                            Item item = moneyListForeach[i];
                            // The item must fit in the inventory, lie on the same prison value as
                            // the agent, and be in the same chunk when that value is above 0. It
                            // must also sit strictly within 5 units on both axes and be in line of
                            // sight. For example, with the agent at (20,30), money at (24,33)
                            // passes and money at (26,30) fails.
                            if (___agent.agentInvDatabase.hasEmptySlotForItem(item.invItem) && !item.fellInHole && item.curTileData.prison == ___agent.curTileData.prison && !item.dontStealFromGround && (___agent.curTileData.prison <= 0 || ___agent.curTileData.chunkID == item.curTileData.chunkID) && ___agent.curPosX - 5f < item.curPosition.x && ___agent.curPosX + 5f > item.curPosition.x && ___agent.curPosY - 5f < item.curPosition.y && ___agent.curPosY + 5f > item.curPosition.y && ___agent.movement.HasLOSObjectNormal(item))
                            {
                                // Saving the current goal first lets the agent return to it after
                                // the GoGet goal finishes; a GoGet goal already set is not saved.
                                if (___agent.defaultGoal != "GoGet")
                                {
                                    ___agent.SetPreviousDefaultGoal(___agent.defaultGoal);
                                }
                                ___agent.SetDefaultGoal("GoGet");
                                ___agent.SetGoGettingTarget(item);
                                // Marks the agent as having stolen once it is sent after the
                                // money.
                                ___agent.stoleStuff = true;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Whenever the ExplosionParasite effect is removed from an agent that is not
            /// underwater, spawns a Normal explosion at the agent's position. The agent becomes the
            /// explosion's owner, so FindDamage traces that damage back to the carrier.
            /// </summary>
            public static void StatusEffects_RemoveStatusEffect(string statusEffectName, bool showText, NetworkInstanceId cameFromClient, bool playSound, StatusEffects __instance)
            {
                //Explosion parasite removed
                if (statusEffectName == "ExplosionParasite[MNPCP]" && !__instance.agent.underWater) { __instance.agent.gc.spawnerMain.SpawnExplosion(__instance.agent, __instance.agent.tr.position, "Normal", false).agent = __instance.agent; }
            }

            /// <summary>
            /// Because &amp;&amp; binds tighter than ||, the test reads (non-player with gaveBlood
            /// of 7 or more) or (has BossImmunity). Agents with BossImmunity are therefore shielded
            /// even when they are players. The six listed effects are refused with debuff text, and
            /// any other effect passes.
            /// </summary>
            public static bool StatusEffects_AddStatusEffect(string statusEffectName, bool showText, Agent causingAgent, NetworkInstanceId cameFromClient, bool dontPrevent, int specificTime, StatusEffects __instance)
            {
                //Toughened level X afflictions blocker 
                if (__instance.agent.gaveBlood >= 7 && __instance.agent.isPlayer == 0 || __instance.agent.statusEffects.hasStatusEffect("BossImmunity[MNPCP]")) { if (statusEffectName == "Confused" || statusEffectName == "Cyanide" || statusEffectName == "DizzyB" || statusEffectName == "Enraged" || statusEffectName == "Shrunk" || statusEffectName == "Tranquilized") { __instance.CreateDebuffText(statusEffectName, cameFromClient); return false; } }
                return true;
            }

            public static void StatusEffects_isPositiveStatusEffect(string statusEffectName, ref bool __result)
            {
                // Only ever sets true, so any name not in this list keeps the game's own answer.
                if (statusEffectName == "MegaRegen[MNPCP]" || statusEffectName == "ShockShield[MNPCP]" || statusEffectName == "Agile[MNPCP]" || statusEffectName == "Toughened[MNPCP]" || statusEffectName == "BossImmunity[MNPCP]" || statusEffectName == "HeavyHitter[MNPCP]" || statusEffectName == "Purification[MNPCP]")
                {
                    __result = true;
                }
            }

            public static void StatusEffects_IsAntidoteEffect(string statusEffectName, ref bool __result)
            {
                // Reports these custom ailments as antidote effects; as in the method above, other
                // names keep the game's own result.
                if (statusEffectName == "Sick[MNPCP]" || statusEffectName == "Scared[MNPCP]" || statusEffectName == "ExplosionParasite[MNPCP]" || statusEffectName == "HealthParasite[MNPCP]" || statusEffectName == "WeakParasite[MNPCP]" || statusEffectName == "NothingNothingNothing[MNPCP]" || statusEffectName == "Chilled[MNPCP]")
                {
                    __result = true;
                }
            }

            /// <summary>
            /// Each matching name overwrites the result, and unlisted names keep the game's
            /// duration. BossImmunity's 9999 keeps it active far longer than any other effect here.
            /// </summary>
            public static void StatusEffects_GetStatusEffectTime(string statusEffectName, ref int __result)
            {
                //Status effects duration
                if (statusEffectName == "Sick[MNPCP]") { __result = 15; }
                if (statusEffectName == "MegaRegen[MNPCP]") { __result = 30; }
                if (statusEffectName == "ShockShield[MNPCP]") { __result = 30; }
                if (statusEffectName == "Scared[MNPCP]") { __result = 15; }
                if (statusEffectName == "Agile[MNPCP]") { __result = 30; }
                if (statusEffectName == "Toughened[MNPCP]") { __result = 30; }
                if (statusEffectName == "ExplosionParasite[MNPCP]") { __result = 10; }
                if (statusEffectName == "HealthParasite[MNPCP]") { __result = 30; }
                if (statusEffectName == "WeakParasite[MNPCP]") { __result = 15; }
                if (statusEffectName == "BossImmunity[MNPCP]") { __result = 9999; }
                if (statusEffectName == "HeavyHitter[MNPCP]") { __result = 30; }
                if (statusEffectName == "Chilled[MNPCP]") { __result = 3; }
            }

            /// <summary>
            /// When a bullet hits an agent named exactly "Ravaging Soul" with gaveBlood of 7 or
            /// more, the bullet's damage is set to 1 and applied through agent.Damage.
            /// </summary>
            public static void Bullet_RayHit(PlayfieldObject myObject, Bullet __instance)
            {
                //Ravaging Soul bullets damage reducer
                if (myObject.playfieldObjectType == "Agent")
                {
                    Agent agent = (Agent)myObject;
                    if (agent.agentRealName == "Ravaging Soul" && agent.gaveBlood >= 7)
                    {
                        int damageReducer = 1;
                        __instance.damage = damageReducer;
                        agent.Damage(__instance);
                    }
                }
            }

            /// <summary>
            /// If the item that made an agent trip belongs to an owner carrying the banana relic,
            /// the tripped agent is also Paralyzed.
            /// </summary>
            public static void Agent_Trip(Item causerObject, Agent __instance)
            {
                //Banana item belt trigger
                if (causerObject != null && causerObject.owner.inventory.HasItem("ItemMNPCP_RelicBananaSlip")) { __instance.statusEffects.AddStatusEffect("Paralyzed"); }
            }

            public static bool Hole_EnterRange(GameObject myObject)
            {
                //Doesn't let stuff fall into holes
                if (myObject.CompareTag("Item")) { Item item = myObject.GetComponent<Item>(); if (item.invItem.invItemName == "ItemMNPCP_BossKey") { item.tr.position = item.previousPosTileDataCheck; return false; } }
                // Non-player agents with gaveBlood of 7 or more or the Voidless category, and any
                // agent with BossImmunity, are moved back to their previous position. Returning
                // false refuses the hole, just as with the boss key item above.
                if (myObject.CompareTag("Agent")) { Agent agent = myObject.GetComponent<Agent>(); if (agent.isPlayer == 0 && (agent.gaveBlood >= 7 || agent.agentCategories.Contains("Voidless[MNPCP]")) || agent.statusEffects.hasStatusEffect("BossImmunity[MNPCP]")) { agent.tr.position = agent.previousPosition; return false; } }
                return true;
            }

            /// <summary>
            /// While the agent carries the holy bat relic, baseball bat swings return false here so
            /// the game skips durability loss. All other melee weapons return true.
            /// </summary>
            public static bool InvDatabase_DepleteMelee(int amount, InvItem myMelee, InvDatabase __instance)
            {
                //Holy bat antidurability
                if (__instance.agent.inventory.HasItem("ItemMNPCP_RelicPureBat") && myMelee.invItemName == "BaseballBat") { return false; }
                return true;
            }

            public static void Gun_Shoot(bool specialAbility, bool silenced, bool rubber, int bulletNetID, string bulletStatusEffect, Gun __instance)
            {
                //Shooting-guns tampering
                if (__instance.agent.inventory.equippedWeapon != null)
                {
                    // With the double pistol relic and a plain pistol shot, spawns one extra
                    // Normal bullet at speed 12. No rotation is applied to it, so it keeps its
                    // spawned heading.
                    if (__instance.agent.inventory.HasItem("ItemMNPCP_RelicDoublePistol") && __instance.agent.inventory.equippedWeapon.invItemName == "Pistol" && !specialAbility) { InvItem gun = __instance.agent.inventory.equippedWeapon; Bullet main = __instance.spawnBullet(bulletStatus.Normal, gun, bulletNetID); main.speed = 12; float pistolCount = __instance.agent.inventory.FindItem("ItemMNPCP_RelicDoublePistol").invItemCount; float angleOverwrite = pistolCount / 10; }
                    // For relic count n, loop i from 1 to n spawns a pair of tranquilizer bullets
                    // at speed 17, rotated by minus and plus 6*i degrees. With 2 relics, that
                    // gives four extra darts at ±6 and ±12 degrees.
                    if (__instance.agent.inventory.HasItem("ItemMNPCP_RelicTranqThrice") && __instance.agent.inventory.equippedWeapon.invItemName == "TranquilizerGun" && !specialAbility) { InvItem gun = __instance.agent.inventory.equippedWeapon; int pistolCount = __instance.agent.inventory.FindItem("ItemMNPCP_RelicTranqThrice").invItemCount; float angleOverwrite = pistolCount / 10; for (int i = 1; i < 1 + pistolCount; i++) { int max = i * 6; Bullet side = null; side = __instance.spawnBullet(bulletStatus.TranqBullet, gun, bulletNetID); side.speed = 17; side.movement.RotateToAngleTransform(side.tr.eulerAngles.z - max); Bullet side2 = null; side2 = __instance.spawnBullet(bulletStatus.TranqBullet, gun, bulletNetID); side2.speed = 17; side2.movement.RotateToAngleTransform(side2.tr.eulerAngles.z + max); } }
                }
            }

            /// <summary>
            /// Each matching modifier multiplies the swing animation speed, so they stack. For
            /// example, Agile and Sick together give 1.4 * 0.5 = 0.7.
            /// </summary>
            public static void Melee_Attack(bool specialAbility, Melee __instance)
            {
                //Swing tampering
                if (__instance.agent.statusEffects.hasStatusEffect("Agile[MNPCP]")) { __instance.meleeContainerAnim.speed *= 1.4f; }
                if (__instance.agent.statusEffects.hasStatusEffect("WeakParasite[MNPCP]")) { __instance.meleeContainerAnim.speed *= 0.8f; }
                if (__instance.agent.statusEffects.hasStatusEffect("Sick[MNPCP]")) { __instance.meleeContainerAnim.speed *= 0.5f; }
                // The melee speed relic multiplies by 1.3 + 0.2 per relic: 1 relic gives 1.5x and
                // 3 relics give 1.9x.
                if (__instance.agent.inventory.HasItem("ItemMNPCP_RelicMeleeSpeed")) { float speedOverwriter = __instance.agent.inventory.FindItem("ItemMNPCP_RelicMeleeSpeed").invItemCount; float speed = 1.3f + speedOverwriter * 2f / 10f; __instance.meleeContainerAnim.speed *= speed; }
                // On a 20% roll, fires 4 + 3n zero-damage SlowStun bullets in a ring from a random
                // starting angle, with integer spacing of 360 / count. With 1 relic that is 7
                // bullets, 51 degrees apart.
                if (__instance.agent.inventory.HasItem("ItemMNPCP_RelicShockerMelee") && __instance.gc.percentChance(20)) { int overwriteRotation = UnityEngine.Random.Range(0, 360); int bulletsOverwriter = __instance.agent.inventory.FindItem("ItemMNPCP_RelicShockerMelee").invItemCount * 3; __instance.agent.gc.audioHandler.Play(__instance, "TaserFire"); int angleOverwriter = 0; int divider = 360 / (4 + bulletsOverwriter); for (int i = 0; i < 4 + bulletsOverwriter; i++) { Bullet main = __instance.agent.gc.spawnerMain.SpawnBullet(new Vector2(__instance.agent.curPosition.x, __instance.agent.curPosition.y), bulletStatus.SlowStun, __instance.agent); main.movement.RotateToAngle(angleOverwriter + overwriteRotation); main.speed = 14; main.damage = 0; angleOverwriter += divider; } }
            }

            /// <summary>
            /// All modifiers multiply the game's speed in order, so they stack. For example, Agile
            /// and Chilled give 1.4 * 0.6 = 0.84 of the base speed.
            /// </summary>
            public static void Agent_GetCurSpeed(Agent __instance, ref float __result)
            {
                //Speed modifiers
                if (__instance.statusEffects.hasStatusEffect("Agile[MNPCP]")) { __result = __result * 1.4f; }
                if (__instance.statusEffects.hasStatusEffect("Sick[MNPCP]")) { __result = __result * 0.5f; }
                if (__instance.statusEffects.hasStatusEffect("WeakParasite[MNPCP]")) { __result = __result * 0.7f; }
                if (__instance.statusEffects.hasStatusEffect("Chilled[MNPCP]")) { __result = __result * 0.6f; }
                // For the Ravaging Soul boss (Hobo with gaveBlood of 7 or more), the melee phase
                // leaves speed unchanged and the bullet phase sets it to 0, holding the boss in
                // place.
                if (__instance.isPlayer == 0 && __instance.agentName == "Hobo" && __instance.agentRealName.Contains("Ravaging Soul") && __instance.gaveBlood >= 7) { if (__instance.statusEffects.hasTrait("MeleePhase[MNPCP]")) { __result = __result * 1f; } if (__instance.statusEffects.hasTrait("BulletPhase[MNPCP]")) { __result = __result * 0f; } }
                // The Elemental Alien moves at half speed in its freeze phase and at 1.2x in its
                // taser phase.
                if (__instance.isPlayer == 0 && __instance.agentName == "Alien" && __instance.agentRealName.Contains("Elemental Alien")) { if (__instance.statusEffects.hasTrait("FreezePhase[MNPCP]")) { __result = __result * 0.5f; } if (__instance.statusEffects.hasTrait("TaserPhase[MNPCP]")) { __result = __result * 1.2f; } }
                // While invisible, the invis-rush relic multiplies speed by 1.2 + count/5, so 1
                // relic gives 1.4x.
                if (__instance.inventory.HasItem("ItemMNPCP_RelicInvisRush") && __instance.invisible) { __result = __result * (1.2f + __instance.inventory.FindItem("ItemMNPCP_RelicInvisRush").invItemCount / 5f); }
                // The grass relic applies on grass, or on snow floors when levelTheme is 2, and
                // not underwater. It multiplies speed by 1.4 + 0.4 per relic, so 1 relic gives
                // 1.8x.
                if (__instance.inventory.HasItem("ItemMNPCP_RelicGrassRun")) { if (__instance.curTileData.floorMaterial == floorMaterialType.Grass || ((__instance.curTileData.floorMaterial == floorMaterialType.SnowStraight || __instance.curTileData.floorMaterial == floorMaterialType.SnowCheckered) && __instance.gc.levelTheme == 2)) { if (!__instance.underWater) { __result = __result * (1.4f + __instance.inventory.FindItem("ItemMNPCP_RelicGrassRun").invItemCount * 0.4f); } } }
                if (__instance.inventory.HasItem("ItemMNPCP_RelicWanderShark") && __instance.underWater) { __result = __result * 2f; }
            }

            /// <summary>
            /// Adjusts a damage result the game has already computed. The target counts as an agent
            /// only when it is one and generic is false. The causing agent is taken from the first
            /// damager type that matches, in the order agent, bullet, melee, explosion, fire,
            /// thrown item.
            /// </summary>
            public static void PlayfieldObject_FindDamage(PlayfieldObject damagerObject, bool generic, bool testOnly, bool fromClient, PlayfieldObject __instance, GameController ___gc, ref int __result)
            {
                //Damaging tampering
                Agent isAgent = null;
                if (__instance.isAgent && !generic) { isAgent = (Agent)__instance; }
                Agent causedByAgent = null;
                Bullet isBullet = null;
                if (damagerObject != null)
                {
                    if (damagerObject.isAgent)
                    {
                        causedByAgent = damagerObject.GetComponent<Agent>();
                    }
                    else if (damagerObject.isBullet)
                    {
                        Bullet bullet = damagerObject.GetComponent<Bullet>();
                        causedByAgent = bullet.agent;
                        isBullet = bullet;
                    }
                    else if (damagerObject.isMelee)
                    {
                        causedByAgent = damagerObject.playfieldObjectMelee.agent;
                    }
                    else if (damagerObject.isExplosion)
                    {
                        causedByAgent = damagerObject.playfieldObjectExplosion.agent;
                    }
                    else if (damagerObject.isFire)
                    {
                        causedByAgent = damagerObject.playfieldObjectFire.agent;
                    }
                    else if (damagerObject.isItem)
                    {
                        causedByAgent = damagerObject.playfieldObjectItem.thrower;
                    }
                }
                // Attacker effects need a known target agent, causing agent and damager. The steps
                // run in order, so the multipliers compound. For example, 10 from a Powerful
                // attacker becomes 40, halving under WeakParasite melee brings it to 20, and
                // Toughened below leaves (int)(20 / 1.5) = 13.
                if (isAgent != null && causedByAgent != null && damagerObject != null)
                {
                    //Sick allies also get ricocheted by poison
                    if (isAgent.statusEffects.hasStatusEffect("Sick[MNPCP]") && damagerObject.isMelee && causedByAgent.inventory.equippedWeapon.invItemName == "Fist") { causedByAgent.statusEffects.AddStatusEffect("Poisoned", 3); }
                    if (causedByAgent.statusEffects.hasStatusEffect("Sick[MNPCP]") && damagerObject.isMelee && causedByAgent.inventory.equippedWeapon.invItemName == "Fist") { isAgent.statusEffects.AddStatusEffect("Poisoned", 3); }
                    // A non-player attacker whose name contains "Confusing" and whose gaveBlood is
                    // nonzero confuses the target for 3 on a 30% roll.
                    if (causedByAgent.agentRealName.Contains("Confusing") && causedByAgent.gaveBlood != 0 && causedByAgent.isPlayer == 0 && ___gc.percentChance(30)) { isAgent.statusEffects.AddStatusEffect("Confused", 3); }
                    if (causedByAgent.agentRealName.Contains("Powerful") && causedByAgent.gaveBlood != 0 && causedByAgent.isPlayer == 0 && __result != 9999) { __result = __result * 4; }
                    // For the Monstrous Parasite boss's melee, the heal of 10 is checked before
                    // new parasites are added, so it needs one already present. Each missing
                    // parasite then gets its own independent 50% roll.
                    if (causedByAgent.agentRealName.Contains("Monstrous Parasite") && causedByAgent.gaveBlood >= 7 && causedByAgent.isPlayer == 0 && damagerObject.isMelee) { if (isAgent.statusEffects.hasStatusEffect("ExplosionParasite[MNPCP]") || isAgent.statusEffects.hasStatusEffect("HealthParasite[MNPCP]") || isAgent.statusEffects.hasStatusEffect("WeakParasite[MNPCP]")) { causedByAgent.statusEffects.ChangeHealth(10); } if (isAgent.gc.percentChance(50) && !isAgent.statusEffects.hasStatusEffect("ExplosionParasite[MNPCP]")) { isAgent.statusEffects.AddStatusEffect("ExplosionParasite[MNPCP]", 30); } if (isAgent.gc.percentChance(50) && !isAgent.statusEffects.hasStatusEffect("HealthParasite[MNPCP]")) { isAgent.statusEffects.AddStatusEffect("HealthParasite[MNPCP]", 30); } if (isAgent.gc.percentChance(50) && !isAgent.statusEffects.hasStatusEffect("WeakParasite[MNPCP]")) { isAgent.statusEffects.AddStatusEffect("WeakParasite[MNPCP]", 15); } }
                    // If StatusEffects_AddStatusEffect is hooked onto this call, it refuses DizzyB
                    // for targets with gaveBlood of 7 or more or with BossImmunity.
                    if (causedByAgent.statusEffects.hasStatusEffect("HeavyHitter[MNPCP]") && damagerObject.isMelee && causedByAgent.gc.percentChance(50) && !isAgent.statusEffects.hasStatusEffect("DizzyB")) { isAgent.statusEffects.AddStatusEffect("DizzyB", 2); }
                    if (causedByAgent.statusEffects.hasStatusEffect("WeakParasite[MNPCP]") && damagerObject.isMelee && __result != 9999) { __result = __result / 2; }
                    // Ghost attackers deal no damage to BossImmunity carriers or to strong
                    // non-player targets. Later multipliers keep 0 at 0, but later status and
                    // relic side effects still fire.
                    if (isAgent.statusEffects.hasStatusEffect("BossImmunity[MNPCP]") && causedByAgent.ghost) { __result = 0; }
                    if (isAgent.gaveBlood >= 7 && isAgent.isPlayer == 0 && causedByAgent.ghost) { __result = 0; }
                    // A ShockShield target electrocutes a melee attacker for 3.
                    if (isAgent.statusEffects.hasStatusEffect("ShockShield[MNPCP]") && damagerObject.isMelee) { causedByAgent.statusEffects.AddStatusEffect("Electrocuted", 3); }
                    // An attacker with ShockShield who hits an already electrocuted target in
                    // melee heals 10, but only while below maximum health.
                    if (isAgent.statusEffects.hasStatusEffect("Electrocuted") && causedByAgent.statusEffects.hasStatusEffect("ShockShield[MNPCP]") && damagerObject.isMelee && causedByAgent.health < causedByAgent.healthMax) { causedByAgent.statusEffects.ChangeHealth(10); }
                    // The total is 2x plus half the relic count: 1 sword relic gives 2.5x and
                    // each extra one adds 0.5x. The bonus applies only to sword-type weapons and
                    // only while the attacker is at full health.
                    if (causedByAgent.inventory.HasItem("ItemMNPCP_RelicHeroSword") && damagerObject.isMelee && causedByAgent.health >= causedByAgent.healthMax) { float count = causedByAgent.inventory.FindItem("ItemMNPCP_RelicHeroSword").invItemCount / 2f; float total = 2f + count; if (causedByAgent.inventory.equippedWeapon.invItemName == "Sword" || causedByAgent.inventory.equippedWeapon.invItemName == "PlasmaSword" || causedByAgent.inventory.equippedWeapon.invItemName == "FlamingSword") { if (__result != 9999) { __result = (int)(__result * total); } } }
                    // Purification multiplies baseball bat melee damage by 6 against a live
                    // target, so 5 becomes 30.
                    if (causedByAgent.statusEffects.hasStatusEffect("Purification[MNPCP]") && !isAgent.dead && causedByAgent.inventory.equippedWeapon.invItemName == "BaseballBat" && damagerObject.isMelee && __result != 9999) { __result = __result * 6; }
                    // On a 20% roll with a bat, grants Purification for 7 per relic unless it is
                    // already active. Since the multiplier step above runs first, the bonus starts
                    // only with the next hit.
                    if (causedByAgent.inventory.HasItem("ItemMNPCP_RelicPureBat") && damagerObject.isMelee && !isAgent.dead) { int count = causedByAgent.inventory.FindItem("ItemMNPCP_RelicPureBat").invItemCount; if (causedByAgent.inventory.equippedWeapon.invItemName == "BaseballBat" && !causedByAgent.statusEffects.hasStatusEffect("Purification[MNPCP]") && isAgent.gc.percentChance(20)) { causedByAgent.statusEffects.AddStatusEffect("Purification[MNPCP]", count * 7); } }
                    // With the solar relic, fire damage and FireBullet hits on a live target are
                    // multiplied by 1.8 and truncated, so 10 becomes 18.
                    if (causedByAgent.inventory.HasItem("ItemMNPCP_RelicSolarPower")) { if (damagerObject.isFire || (damagerObject.isBullet && isBullet != null && isBullet.bulletType == bulletStatus.FireBullet)) { if (!isAgent.dead) { int count = causedByAgent.inventory.FindItem("ItemMNPCP_RelicSolarPower").invItemCount; if (__result != 9999) { __result = (int)(__result * 1.8f); } } } }
                    // Unarmed melee on grass, or on snow floors when levelTheme is 2, and not
                    // underwater, is multiplied by 1.6 + 0.3 per relic. With 1 relic, 10 becomes
                    // 19.
                    if (causedByAgent.inventory.HasItem("ItemMNPCP_RelicGrassRun") && damagerObject.isMelee && causedByAgent.inventory.equippedWeapon.invItemName == "Fist") { if (causedByAgent.curTileData.floorMaterial == floorMaterialType.Grass || ((causedByAgent.curTileData.floorMaterial == floorMaterialType.SnowStraight || causedByAgent.curTileData.floorMaterial == floorMaterialType.SnowCheckered) && causedByAgent.gc.levelTheme == 2)) { if (!causedByAgent.underWater && __result != 9999) { __result = (int)((1.6f + causedByAgent.inventory.FindItem("ItemMNPCP_RelicGrassRun").invItemCount * 0.3f) * __result); } } }
                    // The virus relic adds ExplosionParasite with no explicit time on melee or
                    // bullet hits, unless the target already has it.
                    if (causedByAgent.inventory.HasItem("ItemMNPCP_RelicVirusGiver")) { if (damagerObject.isMelee || damagerObject.isBullet) { if (!isAgent.statusEffects.hasStatusEffect("ExplosionParasite[MNPCP]")) { isAgent.statusEffects.AddStatusEffect("ExplosionParasite[MNPCP]"); } } }
                }
                // These apply to any agent target, with or without a known attacker. Toughened
                // runs last, so it divides the already scaled total, and the int cast truncates:
                // 10 becomes 6.
                if (isAgent != null)
                {
                    if (isAgent.statusEffects.hasStatusEffect("Toughened[MNPCP]") && __result != 9999) { __result = (int)(__result / 1.5f); }
                    // Agents with this name play the Hypnotize sound each time their damage is
                    // computed, unless the result is 9999.
                    if (isAgent.agentName == "Collapsed[MNPCP]" && __result != 9999) { isAgent.gc.audioHandler.Play(isAgent, "Hypnotize"); }
                }
            }

            /// <summary>
            /// Resets the dragged image to white unless the item opts out, then applies the tier
            /// colours. Later checks overwrite earlier ones, so the boss key colour wins over any
            /// tier.
            /// </summary>
            public static void ShowDraggedItem_MyPatch(InvItem item, InvInterface __instance)
            {
                //Item color fix

                if (!item.Categories.Contains("IgnoreColorFix[MNPCP]")) { __instance.draggedItemImage.color = Color.white; }
                if (item.Categories.Contains("Relic-Untiered[MNPCP]")) { __instance.draggedItemImage.color = new Color32(245, 236, 69, 255); }
                if (item.Categories.Contains("Relic-Common[MNPCP]")) { __instance.draggedItemImage.color = new Color32(156, 219, 107, 255); }
                if (item.Categories.Contains("Relic-Uncommon[MNPCP]")) { __instance.draggedItemImage.color = new Color32(62, 121, 214, 255); }
                if (item.Categories.Contains("Relic-Rare[MNPCP]")) { __instance.draggedItemImage.color = new Color32(235, 52, 213, 255); }
                if (item.Categories.Contains("Relic-Epic[MNPCP]")) { __instance.draggedItemImage.color = new Color32(255, 128, 0, 255); }
                if (item.Categories.Contains("Relic-Legendary[MNPCP]")) { __instance.draggedItemImage.color = new Color32(0, 255, 170, 255); }
                if (item.invItemName == "ItemMNPCP_BossKey") { __instance.draggedItemImage.color = new Color32(235, 52, 213, 255); }
            }

            /// <summary>
            /// Unlike the other two colour hooks, this one never resets to white, so an item with
            /// no tier category keeps whatever colour the slot already had.
            /// </summary>
            public static void SetColor_MyPatch(InvSlot __instance)
            {
                //Item color fix

                if (__instance.itemImage != null && __instance != null && __instance.item != null)
                {
                    if (__instance.item.Categories.Contains("Relic-Untiered[MNPCP]")) { __instance.itemImage.color = new Color32(245, 236, 69, 255); }
                    if (__instance.item.Categories.Contains("Relic-Common[MNPCP]")) { __instance.itemImage.color = new Color32(156, 219, 107, 255); }
                    if (__instance.item.Categories.Contains("Relic-Uncommon[MNPCP]")) { __instance.itemImage.color = new Color32(62, 121, 214, 255); }
                    if (__instance.item.Categories.Contains("Relic-Rare[MNPCP]")) { __instance.itemImage.color = new Color32(235, 52, 213, 255); }
                    if (__instance.item.Categories.Contains("Relic-Epic[MNPCP]")) { __instance.itemImage.color = new Color32(255, 128, 0, 255); }
                    if (__instance.item.Categories.Contains("Relic-Legendary[MNPCP]")) { __instance.itemImage.color = new Color32(0, 255, 170, 255); }
                    if (__instance.item.invItemName == "ItemMNPCP_BossKey") { __instance.itemImage.color = new Color32(235, 52, 213, 255); }
                }
            }
            /// <summary>
            /// Applies the same white reset and tier colour table to an item's in-world sprite. It
            /// does nothing when that sprite image is missing.
            /// </summary>
            public static void Item_UpdateItem(Item __instance)
            {
                //Item color fix
                if (__instance.itemImageReal != null)
                {
                    if (!__instance.invItem.Categories.Contains("IgnoreColorFix[MNPCP]")) { __instance.itemImageReal.color = Color.white; }
                    if (__instance.invItem.Categories.Contains("Relic-Untiered[MNPCP]")) { __instance.itemImageReal.color = new Color32(245, 236, 69, 255); }
                    if (__instance.invItem.Categories.Contains("Relic-Common[MNPCP]")) { __instance.itemImageReal.color = new Color32(156, 219, 107, 255); }
                    if (__instance.invItem.Categories.Contains("Relic-Uncommon[MNPCP]")) { __instance.itemImageReal.color = new Color32(62, 121, 214, 255); }
                    if (__instance.invItem.Categories.Contains("Relic-Rare[MNPCP]")) { __instance.itemImageReal.color = new Color32(235, 52, 213, 255); }
                    if (__instance.invItem.Categories.Contains("Relic-Epic[MNPCP]")) { __instance.itemImageReal.color = new Color32(255, 128, 0, 255); }
                    if (__instance.invItem.Categories.Contains("Relic-Legendary[MNPCP]")) { __instance.itemImageReal.color = new Color32(0, 255, 170, 255); }
                    if (__instance.invItem.invItemName == "ItemMNPCP_BossKey") { __instance.itemImageReal.color = new Color32(235, 52, 213, 255); }
                }
            }
        }
    }
}

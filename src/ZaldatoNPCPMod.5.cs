/*
 * Runs extra per-agent behavior on each call while the game is unpaused and the agent is not a
 * hologram, and uses several of the agent's own fields as timers and markers. Three clocks drive
 * it. killProfiterCharges counts calls and, once every 31, advances gaveBlood and fires the boss
 * volleys. hologramTime counts down by Time.timeScale and, each time it runs out, resets to 60 and
 * advances extraVar through a 1 to 30 cycle that schedules heals, summons and phase switches on
 * every tick and on every third, fifth or tenth tick. Most behaviors are chosen by substrings of
 * agentRealName together with gaveBlood tests, where 7 or more gates one set and any nonzero value
 * another. Phase traits set on the five-tick schedule decide which volley the 31-call pulse fires,
 * and under the CM[MNPCP] challenge NPCs also get skill boosts, choose a weapon on each call and
 * pick up nearby items.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using RogueLibsCore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Runtime.CompilerServices;

namespace BrisaNix
{
    public partial class ZaldatoNPCPMod: BaseUnityPlugin
    {
        public partial class MyPatches
        {
			/// <summary>
			/// Takes the agent as __instance and returns nothing. All work sits inside the
			/// Time.timeScale &gt; 0 and non-hologram checks, so a paused game or a hologram agent
			/// does nothing here. hologramTime, extraVar, killProfiterCharges and gaveBlood are
			/// read and rewritten as schedules and markers, so any other code that writes these
			/// fields shifts the timing of the behaviors below.
			/// </summary>
			public static void Agent_AgentFixedUpdate(Agent __instance)
			{
				Agent agent = __instance;
				bool flag4 = false;
				if (agent != null)
				{
					if (Time.timeScale > 0f)
					{
						if (!agent.hologram)
						{
							// This is the tick clock. It drops by Time.timeScale on each call, and
							// the block at the end fires when it reaches zero and puts it back to
							// 60. At a time scale of 1 a tick therefore passes every 60 calls, and
							// at 0.5 every 120.
							agent.hologramTime -= Time.timeScale;
							foreach (Agent agent168 in __instance.gc.agentList)
							{
								if (agent168.hasFollowing)
								{
									if (agent168.following == __instance)
									{
										flag4 = true;
									}
								}
							}
							// From here down to the end of the volleys, only NPCs (isPlayer 0) are
							// handled. Player agents skip straight to the death and status blocks
							// that follow.
							if (agent.isPlayer == 0)
							{
								// Under the CM[MNPCP] challenge every NPC has these skill values
								// and flee flags rewritten on each call. Anything that lowers them
								// elsewhere is overwritten on the next update.
								if (agent.gc.sessionDataBig.challenges.Contains("CM[MNPCP]"))
								{
									agent.modMeleeSkill = 2;
									agent.modGunSkill = 2;
									agent.modToughness = 3;
									agent.mustFlee = false;
									agent.wontFlee = true;
								}

								if (agent.isPlayer == 0)
								{
									// Living Voodoo Doll hobos have LOSRange forced to 0 on each
									// call. The item pickup block further down skips any agent
									// whose LOSRange is 0, so dolls never go after items.
									if (agent.agentName == "Hobo")
									{
										if (agent.agentRealName.Contains("Living Voodoo Doll"))
										{
											agent.LOSRange = 0f;
										}
									}
								}

								// killProfiterCharges is a second clock that counts calls, not
								// time scale. Once it has been reset to 30 it reaches -1 after 31
								// decrements, so the pulse block runs once every 31 calls. The
								// gaveBlood stepping and all three boss volley sets live inside
								// this pulse.
								agent.statusEffects.killProfiterCharges--;
								if (agent.statusEffects.killProfiterCharges < 0)
								{
									agent.statusEffects.killProfiterCharges = 30;
									// These checks run in sequence with no else, so they cascade.
									// A 7 becomes 8, and 8 through 12 each step up by one. A 13
									// becomes 7, and the later check for 7 turns it into 8 in the
									// same pass. After the first pulse the value cycles 8, 9, 10,
									// 11, 12, 13, 8, and values below 7 are never touched. Every
									// gaveBlood >= 7 test below therefore stays true while the
									// value cycles.
									if (agent.gaveBlood == 13)
									{
										agent.gaveBlood = 7;
									}
									if (agent.gaveBlood == 12)
									{
										agent.gaveBlood = 13;
									}
									if (agent.gaveBlood == 11)
									{
										agent.gaveBlood = 12;
									}
									if (agent.gaveBlood == 10)
									{
										agent.gaveBlood = 11;
									}
									if (agent.gaveBlood == 9)
									{
										agent.gaveBlood = 10;
									}
									if (agent.gaveBlood == 8)
									{
										agent.gaveBlood = 9;
									}
									if (agent.gaveBlood == 7)
									{
										agent.gaveBlood = 8;
									}

									if (agent.isPlayer == 0)
									{
										// Elemental Alien volleys need combat and one of
										// FreezePhase or TaserPhase. The five-tick toggle further
										// down sets those traits; before its first run neither is
										// present and nothing fires.
										if (agent.agentName == "Alien")
										{
											if (agent.agentRealName.Contains("Elemental Alien"))
											{
												if (agent.inCombat)
												{
													if (agent.statusEffects.hasTrait("FreezePhase[MNPCP]"))
													{
														// Range(0, 5) on ints returns 0 to 4. Each pulse has
														// a one-in-five chance of the ring (0), one-in-five
														// of the aimed burst (1) and three-in-five of
														// nothing. num36 is a random 0 to 359 rotation
														// applied to the whole ring.
														int num35 = UnityEngine.Random.Range(0, 5);
														int num36 = UnityEngine.Random.Range(0, 360);

														if (num35 == 0)
														{
															agent.gc.audioHandler.Play(agent, "FreezeRayFire");

															int num37 = 0;
															int num38 = 0;
															// Twelve bullets 30 degrees apart cover the full
															// circle with no damage. With num36 = 100 they head
															// at 100, 130, and so on up to 430 degrees.
															while (num38 < 12)
															{
																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.FreezeRay2, agent);
																bullet.movement.RotateToAngle(num37 + num36);
																bullet.speed = 9;
																bullet.damage = 0;

																num37 += 30;
																num38++;
															}
														}

														if (num35 == 1)
														{
															// The aimed burst needs an opponent to aim at, so it
															// is skipped when opponent is null.
															if (agent.opponent != null)
															{
																agent.gc.audioHandler.Play(agent, "FreezeRayFire");

																// Eight bullets are all aimed at the opponent, with
																// speeds from 12 down to 5. They leave together and
																// spread out into a stream along the same line.
																int num35332 = 12;
																int num3583 = 0;
																while (num3583 < 8)
																{
																	Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.FreezeRay2, agent);
																	bullet.movement.RotateToObjectOffsetTr(agent.opponent.go);

																	bullet.speed = num35332;

																	bullet.damage = 0;

																	num35332--;

																	num3583++;
																}
															}
														}
													}

													// Same pattern as the freeze phase, using Taser
													// bullets and the taser sound, with the roll and the
													// ring rotation drawn again. If both phase traits
													// were present, both blocks would run in the same
													// pulse.
													if (agent.statusEffects.hasTrait("TaserPhase[MNPCP]"))
													{
														int num35 = UnityEngine.Random.Range(0, 5);
														int num36 = UnityEngine.Random.Range(0, 360);

														if (num35 == 0)
														{
															agent.gc.audioHandler.Play(agent, "TaserFire");

															int num37 = 0;
															int num38 = 0;
															while (num38 < 12)
															{
																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
																bullet.movement.RotateToAngle(num37 + num36);
																bullet.speed = 9;
																bullet.damage = 0;

																num37 += 30;
																num38++;
															}
														}

														if (num35 == 1)
														{
															if (agent.opponent != null)
															{
																agent.gc.audioHandler.Play(agent, "TaserFire");

																int num35332 = 12;
																int num3583 = 0;
																while (num3583 < 8)
																{
																	Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
																	bullet.movement.RotateToObjectOffsetTr(agent.opponent.go);

																	bullet.speed = num35332;

																	bullet.damage = 0;

																	num35332--;

																	num3583++;
																}
															}
														}
													}
												}
											}
										}
									}
									if (agent.isPlayer == 0)
									{
										if (agent.agentName == "CopBot")
										{
											if (agent.agentRealName.Contains("Combat Bot"))
											{
												if (agent.inCombat)
												{
													// In BulletPhase1, every pulse that has an opponent
													// fires three revolver bullets aimed at it. They
													// have speeds 12, 11 and 10 and 14 damage each, so
													// they arrive one after another.
													if (agent.statusEffects.hasTrait("BulletPhase1[MNPCP]"))
													{
														int num35 = UnityEngine.Random.Range(-24, 24);
														if (agent.opponent != null)
														{
															agent.gc.audioHandler.Play(agent, "RevolverFire1");

															int num35332 = 12;
															int num3583 = 0;
															while (num3583 < 3)
															{
																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.RevolverBullets, agent);
																bullet.movement.RotateToObjectOffsetTr(agent.opponent.go);

																bullet.speed = num35332;

																bullet.damage = 14;

																num35332--;

																num3583++;
															}
														}
													}

													if (agent.statusEffects.hasTrait("BulletPhase2[MNPCP]"))
													{
														// In BulletPhase2 a 0 to 4 roll picks either a
														// 12-bullet ring with a random rotation (0) or the
														// forward waves (1). Rolls 2 to 4 fire nothing on
														// this pulse.
														int num35 = UnityEngine.Random.Range(0, 5);

														int num36 = UnityEngine.Random.Range(0, 360);

														if (num35 == 0)
														{
															agent.gc.audioHandler.Play(agent, "RevolverFire1");

															int num37 = 0;
															int num38 = 0;
															while (num38 < 12)
															{
																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.RevolverBullets, agent);
																bullet.movement.RotateToAngle(num37 + num36);

																bullet.speed = 9;
																bullet.damage = 14;

																num37 += 30;
																num38++;
															}
														}

														if (num35 == 1)
														{
															if (agent.opponent != null)
															{
																agent.gc.audioHandler.Play(agent, "RevolverFire1");
																// Six waves, each of three bullets at the facing
																// angle and 12 degrees either side. Speeds go from 7
																// down to 2, one per wave, so 18 bullets leave as
																// staggered rows of the same spread.
																int num35332 = 7;

																int num3583 = 0;
																while (num3583 < 6)
																{
																	Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.RevolverBullets, agent);
																	// curAngle + 270 is the offset used for every
																	// facing-based volley in this method. The ±12 and
																	// ±24 variants fan out around that direction.
																	bullet.movement.RotateToAngle(agent.curAngle + 270f);

																	bullet.speed = num35332;
																	bullet.damage = 14;

																	Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.RevolverBullets, agent);
																	bullet2.movement.RotateToAngle(agent.curAngle + 270f + 12);

																	bullet2.speed = num35332;
																	bullet2.damage = 14;

																	Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.RevolverBullets, agent);
																	bullet3.movement.RotateToAngle(agent.curAngle + 270f - 12);
																	bullet3.speed = num35332;
																	bullet3.damage = 14;

																	num35332--;
																	num3583++;
																}
															}
														}
													}
												}
											}
										}
									}

									if (agent.isPlayer == 0)
									{
										if (agent.agentName == "Hobo")
										{
											if (agent.agentRealName.Contains("Ravaging Soul"))
											{
												// The Ravaging Soul fires only when its gaveBlood is
												// 7 or more, it is alive and it holds BulletPhase.
												// MeleePhase is set by the same five-tick toggle and
												// fires nothing here.
												if (agent.gaveBlood >= 7)
												{
													if (!agent.dead)
													{
														if (agent.statusEffects.hasTrait("BulletPhase[MNPCP]"))
														{
															// One of five patterns per pulse, each with a
															// one-in-five chance, because Range(0, 5) returns 0
															// to 4.
															int num35 = UnityEngine.Random.Range(0, 5);
															if (num35 == 0)
															{
																agent.gc.audioHandler.Play(agent, "PistolFire");

																// A ring of 8 bullets at the fixed angles 0, 45, 90
																// and so on up to 315. Unlike the other rings it has
																// no random rotation.
																int num36 = 0;
																int num37 = 0;
																while (num37 < 8)
																{
																	Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																	bullet.movement.RotateToAngle(num36);

																	bullet.speed = 9;
																	bullet.damage = 15;

																	num36 += 45;
																	num37++;
																}
															}

															if (num35 == 1)
															{
																// A five-bullet fan at 0, ±12 and ±24 degrees around
																// the facing angle, each bullet with speed 9 and 15
																// damage.
																agent.gc.audioHandler.Play(agent, "PistolFire");

																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet.movement.RotateToAngle(agent.curAngle + 270f);
																bullet.speed = 9;
																bullet.damage = 15;

																Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet2.movement.RotateToAngle(agent.curAngle + 270f + 12);
																bullet2.speed = 9;
																bullet2.damage = 15;

																Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet3.movement.RotateToAngle(agent.curAngle + 270f + 24f);
																bullet3.speed = 9;
																bullet3.damage = 15;
																Bullet bullet4 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet4.movement.RotateToAngle(agent.curAngle + 270f - 12);
																bullet4.speed = 9;
																bullet4.damage = 15;

																Bullet bullet5 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet5.movement.RotateToAngle(agent.curAngle + 270f - 24f);
																bullet5.speed = 9;
																bullet5.damage = 15;
															}

															if (num35 == 2)
															{
																// A three-bullet freeze fan: 0 and ±12°.
																agent.gc.audioHandler.Play(agent, "FreezeRayFire");

																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.FreezeRay2, agent);
																bullet.movement.RotateToAngle(agent.curAngle + 270f);
																bullet.speed = 9;
																bullet.damage = 0;

																Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.FreezeRay2, agent);
																bullet2.movement.RotateToAngle(agent.curAngle + 270f + 12);
																bullet2.speed = 9;
																bullet2.damage = 0;

																Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.FreezeRay2, agent);
																bullet3.movement.RotateToAngle(agent.curAngle + 270f - 12);
																bullet3.speed = 9;
																bullet3.damage = 0;
															}

															if (num35 == 3)
															{
																// Five bullets in the same direction with speeds 9
																// down to 5. They separate into a line along the
																// facing instead of a fan.
																agent.gc.audioHandler.Play(agent, "PistolFire");

																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet.movement.RotateToAngle(agent.curAngle + 270f);
																bullet.speed = 9;
																bullet.damage = 15;

																Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet2.movement.RotateToAngle(agent.curAngle + 270f);
																bullet2.speed = 8;
																bullet2.damage = 15;

																Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet3.movement.RotateToAngle(agent.curAngle + 270f);
																bullet3.speed = 7;
																bullet3.damage = 15;

																Bullet bullet4 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet4.movement.RotateToAngle(agent.curAngle + 270f);
																bullet4.speed = 6;
																bullet4.damage = 15;

																Bullet bullet5 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet5.movement.RotateToAngle(agent.curAngle + 270f);
																bullet5.speed = 5;
																bullet5.damage = 15;
															}

															if (num35 == 4)
															{
																// Ten bullets, each with its own random angle from 0
																// to 359, so they can cluster or overlap.
																agent.gc.audioHandler.Play(agent, "PistolFire");

																Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet.speed = 9;
																bullet.damage = 15;

																Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet2.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet2.speed = 9;
																bullet2.damage = 15;

																Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet3.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet3.speed = 9;
																bullet3.damage = 15;

																Bullet bullet4 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet4.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet4.speed = 9;
																bullet4.damage = 15;

																Bullet bullet5 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet5.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet5.speed = 9;
																bullet5.damage = 15;

																Bullet bullet6 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet6.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet6.speed = 9;
																bullet6.damage = 15;

																Bullet bullet7 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet7.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet7.speed = 9;
																bullet7.damage = 15;

																Bullet bullet8 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet8.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet8.speed = 9;
																bullet8.damage = 15;

																Bullet bullet9 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet9.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet9.speed = 9;
																bullet9.damage = 15;

																Bullet bullet10 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Bullets, agent);
																bullet10.movement.RotateToAngle((float)UnityEngine.Random.Range(0, 360));
																bullet10.speed = 9;
																bullet10.damage = 15;
															}
														}
													}
												}
											}
										}
									}
								}
							}
							// On the first call after an NPC dies without a pending Resurrection,
							// its clocks are restarted. extraVar goes to 0 and hologramTime to 60,
							// so the effects that read extraVar on a dead agent fire a fixed
							// number of ticks after death. Example: the Artificial messages at
							// ticks 1 and 2 and its fire at 3, and the parasite spawn at tick 5.
							// The ResetTimers trait keeps this from running again on later calls.
							if (agent.dead && !agent.statusEffects.hasStatusEffect("Resurrection") && !agent.statusEffects.hasTrait("ResetTimers[MNPCP]") && agent.isPlayer == 0)
							{
								agent.extraVar = 0;
								agent.hologramTime = 60f;
								agent.statusEffects.AddTrait("ResetTimers[MNPCP]");
								agent.deadTime = -999999999999f;
							}

							// Holders of DeterminedTrait1 with more than 8 health get Resurrection
							// for 10 whenever they lack it. Once health is 8 or lower, a lapsed
							// Resurrection is no longer renewed.
							if (agent.statusEffects.hasTrait("DeterminedTrait1[MNPCP]"))
							{
								if (!agent.statusEffects.hasStatusEffect("Resurrection"))
								{
									if (agent.health > 8)
									{
										agent.statusEffects.AddStatusEffect("Resurrection", 10);
									}
								}
							}

							// The death reward fires once per dead NPC with gaveBlood 7 or more
							// and no pending Resurrection. Waiting for Resurrection to clear keeps
							// an agent about to revive from dropping loot early.
							if (agent.dead && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.statusEffects.hasTrait("DroppedItemMNPCP_BossKey") && !agent.statusEffects.hasStatusEffect("Resurrection"))
							{
								bool res3 = true;
								// Agents whose real name contains Lunatical, Disease-Infested or
								// Collapsed Ruler are excluded, so these three drop neither the
								// key nor the random item.
								if (agent.agentRealName.Contains("Lunatical"))
								{
									res3 = false;
								}
								if (agent.agentRealName.Contains("Disease-Infested"))
								{
									res3 = false;
								}
								if (agent.agentRealName.Contains("Collapsed Ruler"))
								{
									res3 = false;
								}
								if (res3)
								{
									// The trait is added before any item spawns, so later calls
									// for the same corpse fail the check and the drop happens only
									// once.
									agent.statusEffects.AddTrait("DroppedItemMNPCP_BossKey");
									// The boss key spawns only under the CM[MNPCP] challenge. The
									// random item below spawns either way.
									if (agent.gc.sessionDataBig.challenges.Contains("CM[MNPCP]"))
									{
										InvItem invItem25 = new InvItem();
										invItem25.invItemName = "ItemMNPCP_BossKey";
										invItem25.SetupDetails(true);
										agent.gc.spawnerMain.SpawnItem(agent.curPosition, invItem25);
									}
									// Only logs a number: 3 plus curLevelEndless / 5 rounded.
									// Level 12 gives 2.4, which rounds to 2, so "5" is written;
									// level 13 gives 2.6, rounds to 3, and logs "6". Nothing else
									// uses the value.
									Debug.Log((3.0 + Math.Round((double)agent.gc.sessionDataBig.curLevelEndless / 5.0)).ToString());

									int num47 = 0;
									// Runs exactly once and spawns one item.
									while (num47 < 1)
									{
										InvItem invItem27 = new InvItem();
										invItem27.invItemName = "ItemMNPCP_ItemError";

										// The placeholder name set just above is replaced by a
										// random pick from the RelicMerchant[MNPCP]SpecialInv
										// table, using gc.rnd.RandomSelect.
										invItem27.invItemName = agent.gc.rnd.RandomSelect("RelicMerchant[MNPCP]SpecialInv", "RandomItems").ToString();
										invItem27.SetupDetails(false);
										// The stack size is set to the initCount that SetupDetails
										// gave the item.
										invItem27.invItemCount = invItem27.initCount;
										agent.gc.spawnerMain.SpawnItem(agent.curPosition, invItem27);
										num47++;
									}
								}
							}

							// Under the challenge, an NPC in combat or fleeing combat with a known
							// opponent picks its weapon again on every call. The inventory scan
							// keeps the best item in each category, and the distance rules below
							// decide which of those to equip.
							if ((agent.inCombat || agent.inFleeCombat) && agent.opponent != null && agent.isPlayer == 0 && agent.gc.sessionDataBig.challenges.Contains("CM[MNPCP]"))
							{
								// The flags restrict choices. flag99 limits projectiles to the
								// NotRealWeapons category. flag101 limits projectiles to
								// NonViolent. flag102 limits melee to NonViolent and blocks the
								// four special guns. flag100 blocks melee and the special guns
								// entirely. flag101 starts as the CantUseGuns value.
								bool flag99 = agent.statusEffects.hasTrait("CantUseGuns");
								InvItem invItem15 = null;
								InvItem invItem16 = null;
								InvItem invItem17 = null;
								InvItem invItem18 = null;
								InvItem invItem19 = null;
								InvItem invItem20 = null;
								InvItem invItem21 = null;
								InvItem fist = agent.agentInvDatabase.fist;
								InvItem invItem22 = null;
								// Each threshold starts at 0 and must be strictly exceeded. An
								// item with hierarchy 0 or less is never picked, and among items
								// with equal ranking the first one in InvItemList wins. Example:
								// two Shotguns both ranked 3 leave the earlier one selected.
								float num47 = 0f;
								float num48 = 0f;
								float num49 = 0f;
								float num50 = 0f;
								float num51 = 0f;
								float num52 = 0f;
								float num53 = 0f;
								bool flag100 = false;
								bool flag101 = flag99;
								bool flag102 = false;
								if (agent.statusEffects.hasTrait("CantUseGuns"))
								{
									flag99 = true;
								}
								// Being challenged to a fight counts like CantUseGuns, so only
								// NotRealWeapons projectiles stay available.
								if (agent.challengedToFight > 0)
								{
									flag99 = true;
								}
								if (agent.statusEffects.hasTrait("CantUseWeapons"))
								{
									flag101 = true;
									flag102 = true;
								}
								if (agent.statusEffects.hasTrait("CantUseWeapons2"))
								{
									flag99 = true;
									flag100 = true;
								}
								// CantAttack, AttacksOneDamage and CantUseWeapons2 all set the
								// same two flags. They rule out melee and the special guns and
								// restrict projectiles to NotRealWeapons.
								if (agent.statusEffects.hasTrait("CantAttack"))
								{
									flag99 = true;
									flag100 = true;
								}
								if (agent.statusEffects.hasTrait("AttacksOneDamage"))
								{
									flag99 = true;
									flag100 = true;
								}
								IList invItemList = agent.agentInvDatabase.InvItemList;
								foreach (object obj3 in invItemList)
								{
									InvItem invItem23 = (InvItem)obj3;
									// ShrinkRay, FreezeRay, Shotgun and LeafBlower are tracked
									// apart from ordinary projectiles, each by hierarchy, so the
									// distance rules can prefer them in particular situations.
									// Each needs ammo above zero.
									if (invItem23.invItemName == "ShrinkRay" && !flag102 && !flag100 && invItem23.hierarchy > num53 && invItem23.invItemCount > 0 && agent.isPlayer <= 0)
									{
										invItem21 = invItem23;
										num53 = invItem23.hierarchy;
									}
									if (invItem23.invItemName == "FreezeRay" && !flag102 && !flag100 && invItem23.hierarchy > num50 && invItem23.invItemCount > 0 && agent.isPlayer <= 0)
									{
										invItem18 = invItem23;
										num50 = invItem23.hierarchy;
									}
									if (invItem23.invItemName == "Shotgun" && !flag102 && !flag100 && invItem23.hierarchy > num52 && invItem23.invItemCount > 0 && agent.isPlayer <= 0)
									{
										invItem20 = invItem23;
										num52 = invItem23.hierarchy;
									}
									if (invItem23.invItemName == "LeafBlower" && !flag102 && !flag100 && invItem23.hierarchy > num51 && invItem23.invItemCount > 0 && agent.isPlayer <= 0)
									{
										invItem19 = invItem23;
										num51 = invItem23.hierarchy;
									}
									// Melee weapons are ranked by hierarchy2, not hierarchy. Items
									// marked dontSelectNPC are skipped, because the agent here is
									// an NPC.
									if (invItem23.itemType == "WeaponMelee" && invItem23.hierarchy2 > num48 && !flag100 && (!flag102 || invItem23.Categories.Contains("NonViolent")) && invItem23.invItemCount > 0 && (!invItem23.dontAutomaticallySelect || agent.isPlayer <= 0) && (!invItem23.dontSelectNPC || agent.isPlayer != 0))
									{
										invItem16 = invItem23;
										num48 = invItem23.hierarchy2;
									}
									// Ordinary projectiles exclude whatever item currently holds
									// one of the four special slots, rank by hierarchy2, and apply
									// both gun restrictions. The lastEquippedWeaponType test only
									// matters for players, so it always passes here.
									if (invItem23.itemType == "WeaponProjectile" && invItem23 != invItem18 && invItem23 != invItem20 && invItem23 != invItem19 && invItem23 != invItem21 && invItem23.hierarchy2 > num47 && (!flag99 || invItem23.Categories.Contains("NotRealWeapons")) && (!flag101 || invItem23.Categories.Contains("NonViolent")) && invItem23.invItemCount > 0 && (!invItem23.dontAutomaticallySelect || agent.isPlayer <= 0) && (agent.isPlayer <= 0 || !(invItem23.itemType != agent.agentInvDatabase.lastEquippedWeaponType)) && (!invItem23.dontSelectNPC || agent.isPlayer != 0))
									{
										invItem15 = invItem23;
										num47 = invItem23.hierarchy2;
									}
									// Non-relic food and consumables are used on the spot during
									// the scan. This needs the heal to fit under healthMax, none
									// of the oil, blood or cannibalize healing traits, an effect
									// that is not an antidote effect, and a non-electronic agent.
									// Example: at 90 of 100 health an item with healthChange 15 is
									// skipped, while one with healthChange 10 is used.
									if (invItem23.itemType == "Food" || invItem23.itemType == "Consumable")
									{
										if (!invItem23.Categories.Contains("Relic[MNPCP]"))
										{
											if (invItem23.healthChange + agent.health <= agent.healthMax && !agent.statusEffects.hasTrait("OilRestoresHealth") && !agent.statusEffects.hasTrait("BloodRestoresHealth") && !agent.statusEffects.hasTrait("CannibalizeRestoresHealth"))
											{
												agent.statusEffects.IsAntidoteEffect(invItem23.statusEffect);
												if (!agent.statusEffects.IsAntidoteEffect(invItem23.statusEffect) && !agent.electronic)
												{
													invItem23.UseItem(null);
												}
											}
										}
									}
									// Thrown weapons with incendiary damage count only if the
									// agent has ExplosionsDontDamageCauser. Others are ranked by
									// hierarchy.
									if (invItem23.itemType == "WeaponThrown")
									{
										if ((invItem23.incendiaryDamage && agent.statusEffects.hasTrait("ExplosionsDontDamageCauser")) || !invItem23.incendiaryDamage)
										{
											if (invItem23.hierarchy > num49 && invItem23.invItemCount > 0 && (!invItem23.dontAutomaticallySelect || agent.isPlayer <= 0) && (!invItem23.dontSelectNPC || agent.isPlayer != 0))
											{
												invItem17 = invItem23;
												num49 = invItem23.hierarchy;
											}
										}
									}
								}
								// Weapon rules split at 3 units between the agent and its
								// opponent.
								if (Vector2.Distance(agent.opponent.curPosition, agent.curPosition) > 3f)
								{
									// Against a frozen opponent the choice is the best melee
									// weapon, else the best projectile, else the fist. A shrink
									// ray then takes over if the opponent is not yet shrunk.
									if (agent.opponent.frozen)
									{
										if (invItem16 != null)
										{
											invItem22 = invItem16;
										}
										if (invItem16 == null && invItem15 != null)
										{
											invItem22 = invItem15;
										}
										if (invItem16 == null && invItem15 == null && fist != null)
										{
											invItem22 = fist;
										}
										if (invItem21 != null && !agent.opponent.shrunk)
										{
											invItem22 = invItem21;
										}
									}
									else
									{
										// Later assignments override earlier ones, so the priority
										// rises down the list: fist only when there is no
										// projectile, then melee, projectile, shrink ray (if the
										// opponent is not shrunk) and freeze ray. Example: at 5
										// units with a pistol and a freeze ray, the freeze ray is
										// chosen.
										if (invItem15 == null && fist != null)
										{
											invItem22 = fist;
										}
										if (invItem16 != null)
										{
											invItem22 = invItem16;
										}
										if (invItem15 != null)
										{
											invItem22 = invItem15;
										}
										if (invItem21 != null && !agent.opponent.shrunk)
										{
											invItem22 = invItem21;
										}
										if (invItem18 != null)
										{
											invItem22 = invItem18;
										}
									}
									// At range, any usable thrown weapon overrides every earlier
									// choice, frozen opponent or not.
									if (invItem17 != null)
									{
										invItem22 = invItem17;
									}
								}
								else
								{
									// Up close the priority rises the same way: fist, then leaf
									// blower (only if a projectile was also found), then shotgun,
									// then melee. A projectile wins only while the agent itself is
									// Paralyzed.
									if (fist != null)
									{
										invItem22 = fist;
									}
									if (invItem19 != null && invItem15 != null)
									{
										invItem22 = invItem19;
									}
									if (invItem20 != null)
									{
										invItem22 = invItem20;
									}
									if (invItem16 != null)
									{
										invItem22 = invItem16;
									}
									if (invItem15 != null && agent.statusEffects.hasStatusEffect("Paralyzed"))
									{
										invItem22 = invItem15;
									}
								}
								// Equips only when a choice exists, differs from the current
								// weapon and passes DetermineIfCanUseWeapon. This avoids equipping
								// the same item again on every call.
								if (invItem22 != null && agent.agentInvDatabase.equippedWeapon != invItem22 && agent.inventory.DetermineIfCanUseWeapon(invItem22))
								{
									agent.agentInvDatabase.EquipWeapon(invItem22);
								}
							}

							// Under the challenge, NPCs that can see look for items in a square of
							// ±3 units on each axis around them. Out of combat they walk to an
							// item; in combat they grab it when within 0.64 units.
							if (agent.gc.sessionDataBig.challenges.Contains("CM[MNPCP]"))
							{
								if (agent.LOSRange != 0f)
								{
									// Pickup is skipped with no items on the level, in the
									// tutorial, and for ghosts, zombies, killer robots, dead or
									// player agents, and agents that do not pick up weapons.
									bool flag103 = agent.gc.itemList.Count > 0 && agent.gc.levelType != "Tutorial" && !agent.ghost && !agent.zombified && agent.LOSRange != 0f && !agent.dontPickUpWeapons && !agent.killerRobot && agent.isPlayer == 0 && !agent.dead;
									if (flag103)
									{
										IList<Item> itemList = agent.gc.itemList;
										for (int n = 0; n < itemList.Count; n++)
										{
											Item item15 = itemList[n];
											// A box test on x and y rather than a true distance,
											// so items up to 3 units away on both axes (about 4.2
											// units diagonally) qualify. Items that fell in a
											// hole, or with no 360-degree line of sight, are
											// skipped.
											if (!item15.fellInHole && agent.curPosX - 3f < item15.curPosition.x && agent.curPosX + 3f > item15.curPosition.x && agent.curPosY - 3f < item15.curPosition.y && agent.curPosY + 3f > item15.curPosition.y && agent.movement.HasLOSObject360(item15))
											{
												// Weapons must pass DetermineIfCanUseWeapon;
												// non-weapons skip that test. Either way the
												// inventory needs an empty slot for the item.
												if ((item15.invItem.isWeapon && agent.inventory.DetermineIfCanUseWeapon(item15.invItem)) || !item15.invItem.isWeapon)
												{
													if (agent.agentInvDatabase.hasEmptySlotForItem(item15.invItem))
													{
														if ((item15.invItem.incendiaryDamage && agent.statusEffects.hasTrait("ExplosionsDontDamageCauser")) || !item15.invItem.incendiaryDamage)
														{
															if (agent.movement.HasLOSObjectNormal(item15) || agent.movement.HasLOSCombat(item15) || agent.oma.combatCanSee)
															{
																// Outside combat, an NPC whose default goal is
																// already GoGet is not redirected, so it keeps
																// heading for its current target.
																if (agent.defaultGoal != "GoGet" || agent.inCombat)
																{
																	if (item15.invItem.itemType == "Consumable" || item15.invItem.itemType == "WeaponMelee" || item15.invItem.itemType == "WeaponProjectile" || item15.invItem.itemType == "Food" || item15.invItem.itemType == "WeaponThrown" || item15.invItem.itemType == "Wearable")
																	{
																		// Items that are empty, carry an antidote effect,
																		// are in flight, are not interactable, were already
																		// interacted with or cannot be picked up are
																		// ignored.
																		if (item15.invItem.invItemCount > 0 && !agent.statusEffects.IsAntidoteEffect(item15.invItem.statusEffect) && !item15.beingThrown && !item15.airborne && item15.interactable && !item15.hasInteracted && !item15.cantPickUp)
																		{
																			// pathing 2 is left untouched; any other value
																			// becomes 1.
																			if (agent.pathing != 2)
																			{
																				agent.pathing = 1;
																			}
																			// Out of combat the previous goal is saved, then the
																			// NPC switches to GoGet with this item as its
																			// target.
																			if (!agent.inCombat)
																			{
																				agent.SetPreviousDefaultGoal(agent.defaultGoal);
																				agent.SetDefaultGoal("GoGet");
																				agent.SetGoGettingTarget(item15);
																			}
																			if (agent.inCombat && Vector2.Distance(agent.curPosition, item15.curPosition) < 0.64f)
																			{
																				// The server applies the pickup directly. Any other
																				// client sends the request through its local
																				// player's objectMult, using both network IDs.
																				if (agent.gc.serverPlayer)
																				{
																					item15.Interact(agent);
																				}
																				else
																				{
																					agent.gc.playerAgent.objectMult.CallCmdNPCPickUp(agent.objectNetID, item15.objectNetID);
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}

							// Blind agents (nonzero gaveBlood, alive NPC) have LOSRange held at 0,
							// which also keeps them out of the pickup logic.
							if (agent.agentRealName.Contains("Blind") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead)
							{
								if (agent.LOSRange != 0f)
								{
									agent.LOSRange = 0f;
								}
							}
							// Overreacting agents in combat keep Enraged, Strength and Accurate,
							// each refreshed for 3 whenever it has lapsed. preventStatusEffects
							// turns this off.
							if (agent.agentRealName.Contains("Overreacting") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead)
							{
								if (!agent.statusEffects.hasStatusEffect("Enraged") && agent.inCombat && !agent.preventStatusEffects)
								{
									agent.statusEffects.AddStatusEffect("Enraged", 3);
								}
								if (!agent.statusEffects.hasStatusEffect("Strength") && agent.inCombat && !agent.preventStatusEffects)
								{
									agent.statusEffects.AddStatusEffect("Strength", 3);
								}
								if (!agent.statusEffects.hasStatusEffect("Accurate") && agent.inCombat && !agent.preventStatusEffects)
								{
									agent.statusEffects.AddStatusEffect("Accurate", 3);
								}
							}
							// Defensive agents get ResistDamageLarge for 3 whenever they are in or
							// fleeing combat and lack it.
							if (agent.agentRealName.Contains("Defensive") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead && !agent.statusEffects.hasStatusEffect("ResistDamageLarge") && (agent.inCombat || agent.inFleeCombat) && !agent.preventStatusEffects)
							{
								agent.statusEffects.AddStatusEffect("ResistDamageLarge", 3);
							}
							// A clone is spawned on every call for as long as
							// CanHaveMoreFollowers(false) allows, so clones build up to the
							// follower limit. Names containing Clone are excluded, which stops
							// clones from cloning.
							if (agent.agentRealName.Contains("Self-Cloning") && !agent.agentRealName.Contains("Clone") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead && agent.CanHaveMoreFollowers(false))
							{
								if (agent.onCamera)
								{
									agent.SpawnParticleEffect("OozeExplosion", agent.tr.position);
									agent.gc.audioHandler.Play(agent, "ExplodeSlime");
								}
								// New lists are built from the original's traits and status
								// effects, so the clone gets its own lists holding the same Trait
								// and StatusEffect objects.
								List<Trait> traitList = new List<Trait>(agent.statusEffects.TraitList);
								List<StatusEffect> statusEffectList = new List<StatusEffect>(agent.statusEffects.StatusEffectList);
								List<StatusEffect> statusEffectList2 = agent.statusEffects.StatusEffectList;
								Agent agent221 = agent.gc.spawnerMain.SpawnAgent(agent.curPosition, agent, agent.agentName, null, agent);
								agent221.relationships.SetRelInitial(agent, "Aligned");
								agent.relationships.SetRelInitial(agent221, "Aligned");
								agent221.relationships.SetRelInitial(agent, "Aligned");
								agent.relationships.SetRel(agent221, "Aligned");
								agent221.relationships.SetRel(agent, "Aligned");
								agent221.statusEffects.TraitList = traitList;
								agent221.statusEffects.StatusEffectList = statusEffectList;
								agent221.SetFollowing(agent);
								agent221.SetEndurance(agent.enduranceStatMod);
								agent221.SetStrength(agent.strengthStatMod);
								agent221.SetAccuracy(agent.accuracyStatMod);
								agent221.SetSpeed(agent.speedStatMod);
								agent221.health = agent221.healthMax;
								if (agent.LOSRange <= 0f)
								{
									agent221.LOSRange = 0f;
								}

								if (agent.mustFlee)
								{
									agent221.mustFlee = true;
								}
								if (agent.wontFlee)
								{
									agent221.wontFlee = true;
								}
								if (agent.preventStatusEffects)
								{
									agent221.preventStatusEffects = true;
								}
								if (agent.preventsMindControl)
								{
									agent221.preventsMindControl = true;
								}
								if (agent.electronic)
								{
									agent221.electronic = true;
								}
								if (agent.inhuman)
								{
									agent221.inhuman = true;
								}
								// The clone's name drops the keyword and gains a suffix. Example:
								// "Self-Cloning Goon" becomes "Goon Clone", which fails the
								// Self-Cloning test and contains Clone.
								agent221.agentRealName = (agent.agentRealName + " Clone").Replace("Self-Cloning ", "");
								// gaveBlood 2 is nonzero, so the clone still gets every modifier
								// gated on gaveBlood != 0 but none gated on 7 or more.
								agent221.gaveBlood = 2;
							}
							// The Drug-Overdosing revive chain. Each stage needs its UsedRevive
							// trait absent and no Resurrection active. The first three stages add
							// Resurrection for 9999 and the fourth only records its trait, so this
							// chain grants at most three Resurrections. The traits reached also
							// decide which buff tables the tick block rolls.
							if (agent.agentRealName.Contains("Drug-Overdosing") && agent.gaveBlood >= 7 && agent.isPlayer == 0)
							{
								if (!agent.statusEffects.hasTrait("UsedRevive1") && !agent.statusEffects.hasStatusEffect("Resurrection"))
								{
									agent.statusEffects.AddTrait("UsedRevive1");
									agent.statusEffects.AddStatusEffect("Resurrection", 9999);
								}
								if (!agent.statusEffects.hasTrait("UsedRevive2") && !agent.statusEffects.hasStatusEffect("Resurrection"))
								{
									agent.statusEffects.AddTrait("UsedRevive2");
									agent.statusEffects.AddStatusEffect("Resurrection", 9999);
								}
								if (!agent.statusEffects.hasTrait("UsedRevive3") && !agent.statusEffects.hasStatusEffect("Resurrection"))
								{
									agent.statusEffects.AddTrait("UsedRevive3");
									agent.statusEffects.AddStatusEffect("Resurrection", 9999);
								}
								if (!agent.statusEffects.hasTrait("UsedRevive4") && !agent.statusEffects.hasStatusEffect("Resurrection"))
								{
									agent.statusEffects.AddTrait("UsedRevive4");
								}
							}
							// Advanced agents mark every living Elemental Alien and Combat Bot NPC
							// as Aligned with them in both directions, on every call.
							if (agent.agentRealName.Contains("Advanced") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
							{
								int num37 = 0;
								while (num37 < agent.gc.agentList.Count)
								{
									if (agent.gc.agentList[num37].isPlayer == 0)
									{
										if (!agent.gc.agentList[num37].dead)
										{
											if ((agent.gc.agentList[num37].agentName == "Alien" && agent.gc.agentList[num37].agentRealName.Contains("Elemental Alien")) || (agent.gc.agentList[num37].agentName == "CopBot" && agent.gc.agentList[num37].agentRealName.Contains("Combat Bot")))
											{
												Agent agent222 = agent.gc.agentList[num37];
												agent222.relationships.SetRelInitial(agent, "Aligned");
												agent.relationships.SetRelInitial(agent222, "Aligned");
												float num39 = agent222.health;
												float healthMax = agent222.healthMax;
											}
										}
									}
									num37++;
								}
							}

							// Scary agents in combat give their opponent Scared[MNPCP] for 10
							// unless the opponent blocks status effects or debuffs or is already
							// scared. The tick block then turns Scared into random paralysis and
							// confusion.
							if (agent.agentRealName.Contains("Scary") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead)
							{
								if (agent.inCombat)
								{
									if (!agent.opponent.preventStatusEffects)
									{
										if (!agent.opponent.statusEffects.hasStatusEffect("BlockDebuffs"))
										{
											if (!agent.opponent.statusEffects.hasStatusEffect("Scared[MNPCP]"))
											{
												agent.opponent.Say("..!");

												agent.opponent.statusEffects.AddStatusEffect("Scared[MNPCP]", 10);
											}
										}
									}
								}
							}

							// Below half health in combat, Shockful agents gain ShockShield[MNPCP]
							// for 9999. The next block uses it.
							if (agent.agentRealName.Contains("Shockful") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead)
							{
								if (agent.inCombat)
								{
									if (agent.health < agent.healthMax * 0.5f)
									{
										if (!agent.statusEffects.hasStatusEffect("ShockShield[MNPCP]"))
										{
											agent.statusEffects.AddStatusEffect("ShockShield[MNPCP]", 9999);
										}
									}
								}
							}

							// Any agent with ShockShield that is Electrocuted heals 1 per call up
							// to healthMax, which makes electric damage partly self-healing.
							if (agent.statusEffects.hasStatusEffect("ShockShield[MNPCP]") && !agent.dead && agent.statusEffects.hasStatusEffect("Electrocuted"))
							{
								if (agent.health < agent.healthMax)
								{
									agent.statusEffects.ChangeHealth(1f);
								}
							}

							// Slums-Expert agents summon a Loyal Guard near the down elevator and
							// a Loyal Doctor near the up elevator on every call while the follower
							// limit allows. Both are aligned, never flee, get Fast for 3, start at
							// full health and follow the leader.
							if (agent.agentRealName.Contains("Slums-Expert") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
							{
								// Spawn points are offset 0.64 below the down elevator and 0.64
								// above the up elevator. FindLocationNearLocation then looks for a
								// spot 0.32 to 0.96 away from each.
								Vector3 position = new Vector3(agent.gc.elevatorDown.tr.position.x, agent.gc.elevatorDown.tr.position.y - 0.64f, agent.gc.elevatorDown.tr.position.z);
								Vector3 position2 = new Vector3(agent.gc.elevatorUp.tr.position.x, agent.gc.elevatorUp.tr.position.y + 0.64f, agent.gc.elevatorUp.tr.position.z);
								if (agent.CanHaveMoreFollowers(false))
								{
									Vector2 a = agent.gc.tileInfo.FindLocationNearLocation(position, agent, 0.32f, 0.96f, true, false);
									Agent agent222 = agent.gc.spawnerMain.SpawnAgent(a, null, "Guard");
									agent222.modMeleeSkill = 2;
									agent222.modGunSkill = 2;
									agent222.modToughness = 2;
									agent222.relationships.SetRelInitial(agent, "Aligned");
									agent222.agentRealName = "Loyal Guard";
									agent.relationships.SetRelInitial(agent222, "Aligned");
									agent222.wontFlee = true;
									agent222.agentActive = true;
									agent222.SetBrainActive(true);
									if (!agent222.statusEffects.hasTrait("CantSpeakEnglish"))
									{
										agent.gc.spawnerMain.SpawnTalkText(agent222, "At your service!..", false);
									}
									agent222.statusEffects.AddStatusEffect("Fast", 3);
									agent222.health = agent222.healthMax;
									agent222.SetFollowing(agent);
									Vector2 a2 = agent.gc.tileInfo.FindLocationNearLocation(position2, agent, 0.32f, 0.96f, true, false);
									Agent agent3 = agent.gc.spawnerMain.SpawnAgent(a2, null, "Doctor");
									agent3.modMeleeSkill = 2;
									agent3.modGunSkill = 2;
									agent3.modToughness = 2;
									agent3.relationships.SetRelInitial(agent, "Aligned");
									agent3.agentRealName = "Loyal Doctor";
									agent.relationships.SetRelInitial(agent3, "Aligned");
									agent3.wontFlee = true;
									agent3.agentActive = true;
									agent3.SetBrainActive(true);
									if (!agent3.statusEffects.hasTrait("CantSpeakEnglish"))
									{
										agent.gc.spawnerMain.SpawnTalkText(agent3, "At your service!..", false);
									}
									agent3.statusEffects.AddStatusEffect("Fast", 3);
									agent3.health = agent3.healthMax;
									agent3.SetFollowing(agent);
									if (!agent.statusEffects.hasTrait("CantSpeakEnglish"))
									{
										agent.gc.spawnerMain.SpawnTalkText(agent, "Guards! I need my guards!", false);
									}
								}
							}
							// Being underwater removes all three parasite effects.
							if (agent.underWater)
							{
								if (agent.statusEffects.hasStatusEffect("HealthParasite[MNPCP]"))
								{
									agent.statusEffects.RemoveStatusEffect("HealthParasite[MNPCP]");
								}
								if (agent.statusEffects.hasStatusEffect("ExplosionParasite[MNPCP]"))
								{
									agent.statusEffects.RemoveStatusEffect("ExplosionParasite[MNPCP]");
								}
								if (agent.statusEffects.hasStatusEffect("WeakParasite[MNPCP]"))
								{
									agent.statusEffects.RemoveStatusEffect("WeakParasite[MNPCP]");
								}
							}

							// Lunatical agents bind every Living Voodoo Doll NPC on the level.
							// Damage taken by a doll is reflected to the Lunatical's opponent, and
							// the doll is healed back to full on every call.
							if (agent.agentRealName.Contains("Lunatical") && agent.gaveBlood >= 7 && agent.isPlayer == 0)
							{
								int num37 = 0;
								while (num37 < agent.gc.agentList.Count)
								{
									if (agent.gc.agentList[num37].isPlayer == 0)
									{
										if (agent.gc.agentList[num37].agentName == "Hobo")
										{
											if (agent.gc.agentList[num37].agentRealName.Contains("Living Voodoo Doll"))
											{
												Agent agent222 = agent.gc.agentList[num37];
												if (agent222.health < agent222.healthMax)
												{
													if (!agent.dead)
													{
														int num37332 = 0;
														while (num37332 < agent.gc.agentList.Count)
														{
															// The inner scan finds the opponent in agentList and
															// only deals damage while the Lunatical is in
															// combat. Example: a doll at 70 of 100 costs the
															// opponent 30 health, and the doll then regains 30.
															if (agent.inCombat && agent.opponent == agent.gc.agentList[num37332])
															{
																agent.gc.agentList[num37332].statusEffects.ChangeHealth(0 - (agent222.healthMax - agent222.health));
															}
															num37332++;
														}
													}

													// The doll is healed to full even when its master is
													// dead or out of combat.
													agent222.statusEffects.ChangeHealth(agent222.healthMax - agent222.health);
												}
												// When the master is dead, each doll is marked
												// MasterKilled once and its clocks are zeroed, so
												// its next call starts a new tick at extraVar 1. The
												// five-tick schedule then turns it into a Ravaging
												// Soul about five ticks later.
												if (agent.dead)
												{
													if (!agent222.statusEffects.hasTrait("MasterKilled[MNPCP]"))
													{
														agent222.statusEffects.AddTrait("MasterKilled[MNPCP]");
														agent222.hologramTime = 0;
														agent222.extraVar = 0;
													}
												}
											}
										}
									}

									num37++;
								}
							}

							if (agent.inventory.HasItem("ItemMNPCP_RelicMageAura"))
							{
								float num53 = agent.inventory.FindItem("ItemMNPCP_RelicMageAura").invItemCount;
								// The aura radius is the relic count squared. One relic gives 1
								// unit, two give 4, three give 9.
								float num54 = num53 * num53;

								int num37 = 0;
								while (num37 < agent.gc.agentList.Count)
								{
									if (!agent.gc.agentList[num37].dead)
									{
										// Who is affected depends on who holds the relic. For a
										// player holder it is agents hostile to the player. For
										// an NPC holder it is agents the NPC sees as hostile.
										// Agents with isPlayer values other than 0 or 1 have no
										// targets.
										if (((agent.isPlayer == 1) && (agent.gc.agentList[num37].relationships.GetRelationship(agent).relTypeCode == relStatus.Hostile)) || ((agent.isPlayer == 0) && (agent.relationships.GetRelationship(agent.gc.agentList[num37]).relTypeCode == relStatus.Hostile)))
										{
											Agent agent222 = agent.gc.agentList[num37];
											if (agent222 != null)
											{
												if (Vector2.Distance(agent222.curPosition, agent.curPosition) <= num54)
												{
													if (!agent222.preventStatusEffects)
													{
														if (!agent222.statusEffects.hasStatusEffect("BlockDebuffs"))
														{
															// Living hostile agents in range get Chilled[MNPCP]
															// for 3 whenever they lack it. Agents blocking
															// status effects or debuffs are left alone.
															if (!agent222.statusEffects.hasStatusEffect("Chilled[MNPCP]"))
															{
																agent222.statusEffects.AddStatusEffect("Chilled[MNPCP]", 3);
															}
														}
													}
												}
											}
										}
									}

									num37++;
								}
							}

							if (agent.agentName == "TalnotiaRule[MNPCP]")
							{
								// After 0.3 seconds since load and until the rules have run, the
								// TalnotiaRule agent is held at (64, 64) on every call.
								if (agent.gc.timeSinceLoad > 0.3 && !agent.statusEffects.hasTrait("DidRules[MNPCP]"))
								{
									agent.tr.position = new Vector3(64, 64, agent.tr.position.z);
								}
							}
							if (agent.agentName == "TalnotiaRule[MNPCP]")
							{
								// For the first 12 seconds after load its brain is forced active.
								if (agent.gc.timeSinceLoad < 12)
								{
									agent.agentActive = true;
									agent.SetBrainActive(true);
								}
							}
							if (agent.agentName == "TalnotiaRule[MNPCP]")
							{
								// Once, after 10 seconds since load, the relic effects are applied
								// to every agent holding them. DidRules then blocks a repeat.
								if (agent.gc.timeSinceLoad > 10f)
								{
									if (!agent.statusEffects.hasTrait("DidRules[MNPCP]"))
									{
										Debug.Log("Teleported Rule guy outta entrance and did the stuff");

										int num37 = 0;
										while (num37 < agent.gc.agentList.Count)
										{
											Agent agent222 = agent.gc.agentList[num37];

											if (agent222.inventory.HasItem("ItemMNPCP_RelicResterHeal"))
											{
												// Holders of ItemMNPCP_RelicResterHeal are healed by
												// exactly their missing health, which brings them to
												// full.
												agent222.statusEffects.ChangeHealth(agent222.healthMax - agent222.health);

												agent222.gc.audioHandler.Play(agent222, "Heal");
											}
											if (agent222.inventory.HasItem("ItemMNPCP_RelicFloorSyringe"))
											{
												agent222.gc.audioHandler.Play(agent222, "UseSyringe");
												agent222.SpawnParticleEffect("Spawn", new Vector3(agent222.curPosition.x, agent222.curPosition.y, agent222.tr.position.z));
												InvItem invItem25 = new InvItem();
												invItem25.invItemName = "Syringe";
												invItem25.SetupDetails(false);
												// Syringe stack size is 1 plus the relic count. Two
												// syringe relics give a stack of 3.
												invItem25.invItemCount = 1 + agent222.inventory.FindItem("ItemMNPCP_RelicFloorSyringe").invItemCount;
												agent222.gc.spawnerMain.SpawnItem(agent222.curPosition, invItem25);
											}
											if (agent222.inventory.HasItem("ItemMNPCP_RelicFloorShovel"))
											{
												agent222.gc.audioHandler.Play(agent222, "Teleport");
												agent222.SpawnParticleEffect("Spawn", new Vector3(agent222.curPosition.x, agent222.curPosition.y, agent222.tr.position.z));
												InvItem invItem25 = new InvItem();
												invItem25.invItemName = "Shovel";
												invItem25.SetupDetails(false);
												// Shovel stack size is 50 plus 100 per relic. Two
												// shovel relics give 250.
												invItem25.invItemCount = 50 + agent222.inventory.FindItem("ItemMNPCP_RelicFloorShovel").invItemCount * 100;
												agent222.gc.spawnerMain.SpawnItem(agent222.curPosition, invItem25);
											}

											num37++;
										}

										agent.statusEffects.AddTrait("DidRules[MNPCP]");
										agent.tr.position = new Vector3(64, 64, agent.tr.position.z);
									}
								}
							}
							if (agent.agentName == "TalnotiaRule[MNPCP]")
							{
								// After the rules run, the agent is placed at (5, 5) on every
								// call, in the same update too, since this check follows the one
								// that set DidRules.
								if (agent.statusEffects.hasTrait("DidRules[MNPCP]"))
								{
									agent.tr.position = new Vector3(5, 5, agent.tr.position.z);

									// Two one-time lines: the first when health falls below half
									// of healthMax, the second below a quarter. A single hit past
									// both thresholds triggers both in the same call.
									if (agent.health < agent.healthMax/2f)
									{
										if (!agent.statusEffects.hasTrait("Complained[MNPCP]"))
										{
											agent.statusEffects.AddTrait("Complained[MNPCP]");
											agent.Say("What did I do to you?..", true);
										}
									}
									if (agent.health < agent.healthMax * 0.25f)
									{
										if (!agent.statusEffects.hasTrait("Complained2[MNPCP]"))
										{
											agent.statusEffects.AddTrait("Complained2[MNPCP]");
											agent.Say("Killing me will only bring consequences to this city...", true);
										}
									}
								}
							}
							// A tick: extraVar advances and the countdown restarts at 60.
							// Everything inside runs once per tick, not once per call, and the
							// extraVar tests further down pick the ticks for slower effects.
							if (agent.hologramTime <= 0)
							{
								agent.extraVar++;
								agent.hologramTime = 60;

								// NPCs with gaveBlood 7 or more are reactivated on every tick and
								// made immune to mind control and inhuman.
								if (agent.gaveBlood >= 7 && agent.isPlayer == 0)
								{
									agent.agentActive = true;
									agent.SetBrainActive(true);
									agent.preventsMindControl = true;
									agent.inhuman = true;
								}

								// Frozen Winter-Loving agents heal 10 per tick. The ten-tick block
								// below freezes them for 5, so they heal while frozen.
								if (agent.agentRealName.Contains("Winter-Loving") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead && agent.statusEffects.hasStatusEffect("Frozen"))
								{
									agent.statusEffects.ChangeHealth(10f);
								}
								// A Loyal Doctor heals 1 per tick the Slums-Expert it follows,
								// while that agent is alive, damaged and within 3 units.
								if (agent.agentRealName.Contains("Loyal Doctor") && !agent.dead && agent.isPlayer == 0 && agent.agentName == "Doctor")
								{
									int num37 = 0;
									while (num37 < agent.gc.agentList.Count)
									{
										Agent agent222 = agent.gc.agentList[num37];
										if (agent222.agentRealName.Contains("Slums-Expert") && !agent222.dead && agent222.health < agent222.healthMax && Vector2.Distance(agent222.curPosition, agent.curPosition) < 3f && agent222 == agent.following)
										{
											if (!agent.statusEffects.hasTrait("CantSpeakEnglish"))
											{
												agent.Say("Healing...", false);
											}
											agent222.statusEffects.ChangeHealth(1f);
										}
										num37++;
									}
								}
								// Slum-Leading agents heal 1 per tick for each living NPC
								// following them within 3 units. Four nearby followers give +4.
								if (agent.agentRealName.Contains("Slum-Leading") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									int num33 = 0;
									int num37 = 0;
									while (num37 < agent.gc.agentList.Count)
									{
										Agent agent222 = agent.gc.agentList[num37];
										if (!agent222.dead && agent222.isPlayer == 0 && Vector2.Distance(agent222.curPosition, agent.curPosition) < 3f && agent222.following == agent && agent222 != agent)
										{
											num33++;
										}
										num37++;
									}
									if (num33 != 0)
									{
										agent.statusEffects.ChangeHealth(num33);
									}
								}
								// Slum-Destroying agents in combat fire one rocket per tick at
								// their opponent, with speed 6 and 30 damage.
								if (agent.agentRealName.Contains("Slum-Destroying") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead && agent.inCombat)
								{
									Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);
									bullet.movement.RotateToObjectOffsetTr(agent.opponent.go);
									bullet.damage = 30;
									bullet.speed = 6;
								}
								// healthMax is a float, so the threshold is exact half: 99 max gives
								// 49.5.
								if (agent.agentRealName.Contains("Hard-Working") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead && agent.health < agent.healthMax / 2)
								{
									// The RealizedPain trait makes this a one-time boost for 30.
									// Crime-Influencing and Well-Equipped use the same trait, so
									// an agent whose name matched more than one of them would get
									// only the first boost.
									if (!agent.statusEffects.hasTrait("RealizedPain[MNPCP]"))
									{
										agent.statusEffects.AddTrait("RealizedPain[MNPCP]");

										if (!agent.statusEffects.hasTrait("CantSpeakEnglish"))
										{
											agent.Say("...All my effort won't be wasted..!", true);
										}

										agent.statusEffects.AddStatusEffect("Fast", 30);
										agent.statusEffects.AddStatusEffect("Strength", 30);
										agent.statusEffects.AddStatusEffect("Accurate", 30);
										agent.statusEffects.AddStatusEffect("Toughened[MNPCP]", 30);
										agent.statusEffects.AddStatusEffect("MegaRegen[MNPCP]", 30);
									}
								}

								// A random weapon is added on each tick while the inventory has an
								// empty slot.
								if (agent.agentRealName.Contains("Blacksmith-Like") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									if (agent.agentInvDatabase.hasEmptySlot())
									{
										agent.inventory.AddRandWeapon();
									}
								}
								// Four guns are added on every tick with no slot check.
								if (agent.agentRealName.Contains("Gun-Making") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									agent.inventory.AddItem("Pistol");
									agent.inventory.AddItem("MachineGun");
									agent.inventory.AddItem("Revolver");
									agent.inventory.AddItem("Shotgun");
								}
								if (agent.agentRealName.Contains("Disease-Infested") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									if (agent.health < agent.healthMax)
									{
										// The first tick with health below max marks the agent
										// SickStart for good. From then on it fires in every
										// combat tick, even after healing back to full.
										if (!agent.statusEffects.hasTrait("SickStart[MNPCP]"))
										{
											agent.statusEffects.AddTrait("SickStart[MNPCP]");
										}
									}

									if (agent.statusEffects.hasTrait("SickStart[MNPCP]") && agent.inCombat)
									{
										// Three zero-damage poison bullets at the facing angle and
										// ±15 degrees, each carrying Sick[MNPCP].
										Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.ParasitePoison, agent);
										bullet.movement.RotateToAngle(agent.curAngle + 270f);
										bullet.statusEffect = "Sick[MNPCP]";
										bullet.damage = 0;
										bullet.speed = 9;

										Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.ParasitePoison, agent);
										bullet2.movement.RotateToAngle(agent.curAngle + 270f + 15);
										bullet2.statusEffect = "Sick[MNPCP]";
										bullet2.damage = 0;
										bullet2.speed = 9;

										Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.ParasitePoison, agent);
										bullet3.movement.RotateToAngle(agent.curAngle + 270f - 15);
										bullet3.statusEffect = "Sick[MNPCP]";
										bullet3.damage = 0;
										bullet3.speed = 9;
									}
								}
								// Monstrous Parasites, including the one a dead Disease-Infested
								// agent spawns with gaveBlood 7, spit three Sick[MNPCP] shots per
								// combat tick at ±6 degrees, each with 12 damage.
								if (agent.agentRealName.Contains("Monstrous Parasite") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									if (agent.inCombat)
									{
										agent.gc.audioHandler.Play(agent, "ZombieSpitFire");

										Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.ZombieSpit, agent);
										bullet.movement.RotateToAngle(agent.curAngle + 270f);
										bullet.statusEffect = "Sick[MNPCP]";
										bullet.damage = 12;
										bullet.speed = 12;

										Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.ZombieSpit, agent);
										bullet2.movement.RotateToAngle(agent.curAngle + 270f + 6);
										bullet2.statusEffect = "Sick[MNPCP]";
										bullet2.damage = 12;
										bullet2.speed = 12;

										Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.ZombieSpit, agent);
										bullet3.movement.RotateToAngle(agent.curAngle + 270f - 6);
										bullet3.statusEffect = "Sick[MNPCP]";
										bullet3.damage = 12;
										bullet3.speed = 12;

										// After spitting, the parasite lunges forward along its
										// own rotation with force 1200.
										agent.movement.KnockForward(agent.tr.rotation, 1200f, true);
									}
								}
								if (agent.agentRealName.Contains("Jungle-Master") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									int num28 = 0;

									int num19 = 0;
									// The health change counts intact trees minus every
									// undestroyed burning object. A burning tree therefore adds 1
									// and subtracts 1 and nets 0. Example: 12 trees and 3 other
									// fires heal 9 per tick, while more fires than trees turn this
									// into damage.
									while (num19 < agent.gc.objectRealList.Count)
									{
										ObjectReal objectReal7 = agent.gc.objectRealList[num19];
										if (objectReal7.objectName == "Tree" && !objectReal7.destroyed)
										{
											num28++;
										}
										if (objectReal7.fire != null && !objectReal7.destroyed)
										{
											num28--;
										}
										num19++;
									}

									if (num28 != 0)
									{
										agent.statusEffects.ChangeHealth((float)num28);
									}

									if (agent.health < agent.healthMax / 2)
									{
										// Once, below half health in combat, three green-tinted
										// werewolves are summoned. A and B appear near the down
										// elevator, C near the up elevator.
										if (!agent.statusEffects.hasTrait("UsedJungle[MNPCP]") && agent.inCombat)
										{
											agent.statusEffects.AddTrait("UsedJungle[MNPCP]");
											if (!agent.statusEffects.hasTrait("CantSpeakEnglish"))
											{
												agent.Say("Jungle beasts! Help me destroy this fool!");
											}
											agent.gc.audioHandler.Play(agent, "WerewolfTransform");
											agent.SpawnParticleEffect("ExplosionDizzy", agent.tr.position);
											Vector3 position = new Vector3(agent.gc.elevatorDown.tr.position.x, agent.gc.elevatorDown.tr.position.y - 0.64f, agent.gc.elevatorDown.tr.position.z);
											Vector3 position2 = new Vector3(agent.gc.elevatorUp.tr.position.x, agent.gc.elevatorUp.tr.position.y + 0.64f, agent.gc.elevatorUp.tr.position.z);
											Vector2 a = agent.gc.tileInfo.FindLocationNearLocation(position, agent, 0.32f, 0.96f, true, false);
											Agent agent2 = agent.gc.spawnerMain.SpawnAgent(a, null, "WerewolfB");
											agent2.relationships.SetRelInitial(agent, "Aligned");
											agent.relationships.SetRelInitial(agent2, "Aligned");
											// A gets +5 speed, B gets ResistDamageLarge for 9999,
											// C gets +5 strength. All three have endurance 20,
											// follow the summoner and are aligned with it and with
											// each other.
											agent2.SetSpeed(agent2.speedStatMod + 5);
											agent2.SetEndurance(20);
											agent2.agentHitboxScript.legsColor = new Color32(0, 125, 0, byte.MaxValue);
											agent2.agentHitboxScript.bodyColor = new Color32(0, 125, 0, byte.MaxValue);
											agent2.agentHitboxScript.skinColor = new Color32(0, 125, 0, byte.MaxValue);
											agent2.agentHitboxScript.eyesColor = new Color32(0, 125, 0, byte.MaxValue);
											agent2.agentHitboxScript.hairColor = new Color32(0, 125, 0, byte.MaxValue);
											agent2.agentActive = true;
											agent2.SetBrainActive(true);
											agent2.health = agent2.healthMax;
											agent2.agentRealName = "Jungle Beast(A)";
											agent2.SetFollowing(agent);
											Vector2 a2 = agent.gc.tileInfo.FindLocationNearLocation(position, agent, 0.32f, 0.96f, true, false);
											Agent agent3 = agent.gc.spawnerMain.SpawnAgent(a2, null, "WerewolfB");
											agent3.relationships.SetRelInitial(agent, "Aligned");
											agent.relationships.SetRelInitial(agent3, "Aligned");
											agent3.SetEndurance(20);
											agent3.agentHitboxScript.legsColor = new Color32(0, 125, 125, byte.MaxValue);
											agent3.agentHitboxScript.bodyColor = new Color32(0, 125, 125, byte.MaxValue);
											agent3.agentHitboxScript.skinColor = new Color32(0, 125, 125, byte.MaxValue);
											agent3.agentHitboxScript.eyesColor = new Color32(0, 125, 125, byte.MaxValue);
											agent3.agentHitboxScript.hairColor = new Color32(0, 125, 125, byte.MaxValue);
											agent3.statusEffects.AddStatusEffect("ResistDamageLarge", 9999);
											agent3.agentActive = true;
											agent3.SetBrainActive(true);
											agent3.health = agent3.healthMax;
											agent3.agentRealName = "Jungle Beast(B)";
											agent3.SetFollowing(agent);
											Vector2 a3 = agent.gc.tileInfo.FindLocationNearLocation(position2, agent, 0.32f, 0.96f, true, false);
											Agent agent4 = agent.gc.spawnerMain.SpawnAgent(a3, null, "WerewolfB");
											agent4.relationships.SetRelInitial(agent, "Aligned");
											agent.relationships.SetRelInitial(agent4, "Aligned");
											agent4.SetStrength(agent4.strengthStatMod + 5);
											agent4.SetEndurance(20);
											agent4.agentHitboxScript.legsColor = new Color32(125, 50, 0, byte.MaxValue);
											agent4.agentHitboxScript.bodyColor = new Color32(125, 50, 0, byte.MaxValue);
											agent4.agentHitboxScript.skinColor = new Color32(125, 50, 0, byte.MaxValue);
											agent4.agentHitboxScript.eyesColor = new Color32(125, 50, 0, byte.MaxValue);
											agent4.agentHitboxScript.hairColor = new Color32(125, 50, 0, byte.MaxValue);
											agent4.agentActive = true;
											agent4.SetBrainActive(true);
											agent4.health = agent4.healthMax;
											agent4.agentRealName = "Jungle Beast(C)";
											agent4.SetFollowing(agent);
											agent2.relationships.SetRelInitial(agent3, "Aligned");
											agent2.relationships.SetRelInitial(agent4, "Aligned");
											agent3.relationships.SetRelInitial(agent2, "Aligned");
											agent3.relationships.SetRelInitial(agent4, "Aligned");
											agent4.relationships.SetRelInitial(agent2, "Aligned");
											agent4.relationships.SetRelInitial(agent3, "Aligned");
											agent2.gc.audioHandler.Play(agent2, "AgentGib");
											agent3.gc.audioHandler.Play(agent3, "AgentGib");
											agent4.gc.audioHandler.Play(agent4, "AgentGib");
											agent2.SpawnParticleEffect("OozeExplosion", agent2.tr.position);
											agent3.SpawnParticleEffect("OozeExplosion", agent3.tr.position);
											agent4.SpawnParticleEffect("OozeExplosion", agent4.tr.position);
										}
									}
								}
								if (agent.agentRealName.Contains("Drug-Overdosing") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									// Each revive stage reached adds one roll per tick. The traits
									// build up through the chain above and nothing here removes
									// them, so an agent past stage four rolls all three tables.
									if (agent.statusEffects.hasTrait("UsedRevive2"))
									{
										// Range(1, 6) gives 1 to 5. Values 1 to 4 pick a buff for
										// 5, and 5 picks nothing, so each roll has a one-in-five
										// chance of no buff. A buff already active is not added
										// again.
										int num20 = UnityEngine.Random.Range(1, 6);
										string invItemName = "";
										int num21 = 1;
										if (num20 == 1)
										{
											invItemName = "Agile[MNPCP]";
											num21 = 5;
										}
										if (num20 == 2)
										{
											invItemName = "Strength";
											num21 = 5;
										}
										if (num20 == 3)
										{
											invItemName = "Accurate";
											num21 = 5;
										}
										if (num20 == 4)
										{
											invItemName = "IncreaseAllStats";
											num21 = 5;
										}
										if (invItemName != "" && !agent.statusEffects.hasStatusEffect(invItemName))
										{
											agent.statusEffects.AddStatusEffect(invItemName, num21);
											agent.gc.audioHandler.Play(agent, "UseFood");
										}
									}
									if (agent.statusEffects.hasTrait("UsedRevive3"))
									{
										int num20 = UnityEngine.Random.Range(1, 6);
										string invItemName = "";
										int num21 = 1;
										if (num20 == 1)
										{
											invItemName = "Fast";
											num21 = 5;
										}
										if (num20 == 2)
										{
											invItemName = "Toughened[MNPCP]";
											num21 = 5;
										}
										if (num20 == 3)
										{
											invItemName = "Invisible";
											num21 = 5;
										}
										if (num20 == 4)
										{
											invItemName = "RegenerateHealth";
											num21 = 5;
										}
										if (invItemName != "" && !agent.statusEffects.hasStatusEffect(invItemName))
										{
											agent.statusEffects.AddStatusEffect(invItemName, num21);
											agent.gc.audioHandler.Play(agent, "UseDrink");
										}
									}
									if (agent.statusEffects.hasTrait("UsedRevive4"))
									{
										int num20 = UnityEngine.Random.Range(1, 6);
										string invItemName = "";
										int num21 = 1;
										if (num20 == 1)
										{
											invItemName = "Giant";
											num21 = 5;
										}
										if (num20 == 2)
										{
											invItemName = "Invincible";
											// Invincible is the only entry granted for 1 instead
											// of 5.
											num21 = 1;
										}
										if (num20 == 3)
										{
											invItemName = "ElectroTouch";
											num21 = 5;
										}
										if (num20 == 4)
										{
											invItemName = "AlwaysCrit";
											num21 = 5;
										}
										if (invItemName != "" && !agent.statusEffects.hasStatusEffect(invItemName))
										{
											agent.statusEffects.AddStatusEffect(invItemName, num21);
											agent.gc.audioHandler.Play(agent, "UseCigarettes");
										}
									}
								}
								// Crime-Influencing agents heal 20 per tick for each living,
								// non-clone Malicious agent within 12 units. Three such agents
								// nearby give +60.
								if (agent.agentRealName.Contains("Crime-Influencing") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead && agent != null)
								{
									int num2 = 0;
									int num3 = 0;
									while (num3 < agent.gc.agentList.Count)
									{
										Agent agent222 = agent.gc.agentList[num3];
										if (agent222.agentRealName.Contains("Malicious") && !agent222.dead && !agent222.agentRealName.Contains("Clone") && agent222 != null)
										{
											if (Vector2.Distance(agent222.curPosition, agent.curPosition) < 12f)
											{
												num2 += 20;
											}
											// In combat, every Malicious agent on the level,
											// whatever its distance, is sent to follow the
											// opponent with hate 5 and is set never to flee.
											if (agent.inCombat && agent.opponent != null)
											{
												agent222.SetFollowing(agent.opponent);
												agent222.relationships.SetRelHate(agent.opponent, 5);
												agent222.wontFlee = true;
												agent222.alwaysRun = false;
											}
										}
										num3++;
									}
									if (num2 != 0)
									{
										agent.statusEffects.ChangeHealth((float)num2);
									}
									// Once, below half health, the agent speaks and gains
									// Toughened, Accurate and HeavyHitter for 9999.
									if (agent.health < agent.healthMax / 2)
									{
										if (!agent.statusEffects.hasTrait("RealizedPain[MNPCP]"))
										{
											agent.statusEffects.AddTrait("RealizedPain[MNPCP]");
											agent.Say("...", true);

											agent.statusEffects.AddStatusEffect("Toughened[MNPCP]", 9999);
											agent.statusEffects.AddStatusEffect("Accurate", 9999);
											agent.statusEffects.AddStatusEffect("HeavyHitter[MNPCP]", 9999);
										}
									}
								}
								if (agent.agentRealName.Contains("Well-Equipped") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
								{
									// Once, below half health, two pink HealBots are summoned.
									// Both spawn near the down elevator, have LOSRange 0, always
									// flee, have endurance 10 and follow the summoner.
									if (agent.health < agent.healthMax / 2)
									{
										if (!agent.statusEffects.hasTrait("RealizedPain[MNPCP]"))
										{
											agent.statusEffects.AddTrait("RealizedPain[MNPCP]");
											Vector3 position = new Vector3(agent.gc.elevatorDown.tr.position.x, agent.gc.elevatorDown.tr.position.y - 0.64f, agent.gc.elevatorDown.tr.position.z);
											Vector3 vector = new Vector3(agent.gc.elevatorUp.tr.position.x, agent.gc.elevatorUp.tr.position.y + 0.64f, agent.gc.elevatorUp.tr.position.z);
											Vector2 a = agent.gc.tileInfo.FindLocationNearLocation(position, agent, 0.32f, 0.96f, true, false);
											Agent agent222 = agent.gc.spawnerMain.SpawnAgent(a, null, "CopBot");
											agent222.relationships.SetRelInitial(agent, "Aligned");
											agent.relationships.SetRelInitial(agent222, "Aligned");
											agent222.SetEndurance(10);
											agent222.LOSRange = 0f;
											agent222.mustFlee = true;
											agent222.agentHitboxScript.legsColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent222.agentHitboxScript.bodyColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent222.agentHitboxScript.skinColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent222.agentHitboxScript.eyesColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent222.agentHitboxScript.hairColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent222.agentActive = true;
											agent222.SetBrainActive(true);
											agent222.health = agent222.healthMax;
											agent222.agentRealName = "HealBot";
											agent222.SetFollowing(agent);
											Vector2 a2 = agent.gc.tileInfo.FindLocationNearLocation(position, agent, 0.32f, 0.96f, true, false);
											Agent agent2 = agent.gc.spawnerMain.SpawnAgent(a2, null, "CopBot");
											agent2.relationships.SetRelInitial(agent, "Aligned");
											agent.relationships.SetRelInitial(agent2, "Aligned");
											agent2.SetEndurance(10);
											agent2.LOSRange = 0f;
											agent2.mustFlee = true;
											agent2.agentHitboxScript.legsColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent2.agentHitboxScript.bodyColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent2.agentHitboxScript.skinColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent2.agentHitboxScript.eyesColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent2.agentHitboxScript.hairColor = new Color32(byte.MaxValue, 79, 232, byte.MaxValue);
											agent2.agentActive = true;
											agent2.SetBrainActive(true);
											agent2.health = agent2.healthMax;
											agent2.agentRealName = "HealBot";
											agent2.SetFollowing(agent);
										}
									}
								}
								// A Supportive Worker heals 2 per tick for every other living
								// Worker whose name contains Supportive, Melee, Ranged or Magical,
								// at any distance. Two supporters heal each other.
								if (agent.agentRealName.Contains("Supportive") && agent.isPlayer == 0 && !agent.dead && agent.agentName == "Worker")
								{
									int num5 = 0;
									while (num5 < agent.gc.agentList.Count)
									{
										Agent agent222 = agent.gc.agentList[num5];
										if (!agent222.dead && agent222.agentName == "Worker" && agent != agent222 && (agent222.agentRealName.Contains("Supportive") || agent222.agentRealName.Contains("Melee") || agent222.agentRealName.Contains("Ranged") || agent222.agentRealName.Contains("Magical")))
										{
											agent222.statusEffects.ChangeHealth(2f);
										}
										num5++;
									}
								}
								if (agent.agentRealName.Contains("Magical") && agent.isPlayer == 0 && !agent.dead && agent.agentName == "Worker" && agent.inCombat && agent.opponent != null)
								{
									// Six zero-damage tasers aimed at the opponent with speeds 16
									// down to 11.
									int num40 = 16;
									int num41 = 0;
									int num42 = 0;
									while (num42 < 6)
									{
										Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
										bullet.movement.RotateToObjectOffsetTr(agent.opponent.go);
										bullet.speed = num40;
										bullet.damage = 0;
										num40--;
										num42++;
									}
									int num43 = 0;
									while (num43 < 6)
									{
										Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.FireBullets, agent);
										// Each fire bullet adds a new random 0 to 359 to its
										// 60-degree step, so the six bullets do not form an even
										// ring.
										bullet.movement.RotateToAngle((float)(num41 + UnityEngine.Random.Range(0, 360)));
										bullet.speed = 8;
										bullet.damage = 12;
										num41 += 60;
										num43++;
									}
								}

								if (agent.agentRealName.Contains("Army-Raising") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead && agent.inCombat)
								{
									// num4 counts Melee and Ranged workers together against a cap
									// of 12, num5 counts Supportive against a cap of 3, and num6
									// counts Magical against a cap of 1. Every role worker is also
									// told to hate the current opponent.
									int num4 = 0;
									int num5 = 0;
									int num6 = 0;
									int num7 = 0;
									while (num7 < agent.gc.agentList.Count)
									{
										Agent agent222 = agent.gc.agentList[num7];
										if (!agent222.dead && agent222.agentName == "Worker")
										{
											if (agent222.agentRealName.Contains("Supportive"))
											{
												num5++;
											}
											if (agent222.agentRealName.Contains("Melee"))
											{
												num4++;
											}
											if (agent222.agentRealName.Contains("Ranged"))
											{
												num4++;
											}
											if (agent222.agentRealName.Contains("Magical"))
											{
												num6++;
											}
											if (agent222.agentRealName.Contains("Supportive") || agent222.agentRealName.Contains("Melee") || agent222.agentRealName.Contains("Ranged") || agent222.agentRealName.Contains("Magical"))
											{
												if (agent.opponent != null)
												{
													agent222.relationships.SetRelHate(agent.opponent, 5);
												}
											}
										}
										num7++;
									}
									// The counts are taken before any spawn this tick. With 11
									// melee and ranged workers alive, both 30% rolls can pass and
									// leave 13. The chances are 30, 30, 15 and 5 percent per tick.
									if (agent.gc.percentChance(30) && num4 < 12)
									{
										Vector2 a = agent.gc.tileInfo.FindLocationNearLocation(agent.curPosition, agent, 0.32f, 0.96f, true, false);
										Agent agent222 = agent.gc.spawnerMain.SpawnAgent(a, null, "Worker", "WarZoneOpponent", null);
										agent222.SpawnParticleEffect("OozeExplosion", agent222.tr.position);
										agent.gc.audioHandler.Play(agent222, "ExplodeSlime");
										agent222.relationships.SetRelInitial(agent, "Aligned");
										agent.relationships.SetRelInitial(agent222, "Aligned");
										agent222.SetStrength(7);
										agent222.SetFollowing(agent);
										agent222.mustFlee = false;
										agent222.wontFlee = true;
										agent222.agentActive = true;
										agent222.SetBrainActive(true);
										agent222.statusEffects.AddTrait("DontHitAligned");
										agent222.statusEffects.AddTrait("DontHitOwnKind");
										// Melee workers get an axe and strength 7, ranged workers
										// a pistol and accuracy 7. Supportive and Magical workers
										// get endurance 10 and 20 and no weapon.
										agent222.inventory.AddItem("Axe", 80);
										agent222.health = agent222.healthMax;
										agent222.agentRealName = "Melee Worker";
									}
									if (agent.gc.percentChance(30) && num4 < 12)
									{
										Vector2 a2 = agent.gc.tileInfo.FindLocationNearLocation(agent.curPosition, agent, 0.32f, 0.96f, true, false);
										Agent agent3 = agent.gc.spawnerMain.SpawnAgent(a2, null, "Worker", "WarZoneOpponent", null);
										agent3.SpawnParticleEffect("OozeExplosion", agent3.tr.position);
										agent.gc.audioHandler.Play(agent3, "ExplodeSlime");
										agent3.relationships.SetRelInitial(agent, "Aligned");
										agent.relationships.SetRelInitial(agent3, "Aligned");
										agent3.SetAccuracy(7);
										agent3.SetFollowing(agent);
										agent3.mustFlee = false;
										agent3.wontFlee = true;
										agent3.agentActive = true;
										agent3.SetBrainActive(true);
										agent3.statusEffects.AddTrait("DontHitAligned");
										agent3.statusEffects.AddTrait("DontHitOwnKind");
										agent3.inventory.AddItem("Pistol", 25);
										agent3.health = agent3.healthMax;
										agent3.agentRealName = "Ranged Worker";
									}
									if (agent.gc.percentChance(15) && num5 < 3)
									{
										Vector2 a3 = agent.gc.tileInfo.FindLocationNearLocation(agent.curPosition, agent, 0.32f, 0.96f, true, false);
										Agent agent4 = agent.gc.spawnerMain.SpawnAgent(a3, null, "Worker", "WarZoneOpponent", null);
										agent4.SpawnParticleEffect("OozeExplosion", agent4.tr.position);
										agent.gc.audioHandler.Play(agent4, "ExplodeSlime");
										agent4.relationships.SetRelInitial(agent, "Aligned");
										agent.relationships.SetRelInitial(agent4, "Aligned");
										agent4.SetEndurance(10);
										agent4.SetFollowing(agent);
										agent4.mustFlee = false;
										agent4.wontFlee = true;
										agent4.agentActive = true;
										agent4.SetBrainActive(true);
										agent4.statusEffects.AddTrait("DontHitAligned");
										agent4.statusEffects.AddTrait("DontHitOwnKind");
										agent4.health = agent4.healthMax;
										agent4.agentRealName = "Supportive Worker";
									}
									if (agent.gc.percentChance(5) && num6 < 1)
									{
										Vector2 a4 = agent.gc.tileInfo.FindLocationNearLocation(agent.curPosition, agent, 0.32f, 0.96f, true, false);
										Agent agent5 = agent.gc.spawnerMain.SpawnAgent(a4, null, "Worker", "WarZoneOpponent", null);
										agent5.SpawnParticleEffect("OozeExplosion", agent5.tr.position);
										agent.gc.audioHandler.Play(agent5, "ExplodeSlime");
										agent5.relationships.SetRelInitial(agent, "Aligned");
										agent.relationships.SetRelInitial(agent5, "Aligned");
										agent5.SetEndurance(20);
										agent5.SetFollowing(agent);
										agent5.mustFlee = false;
										agent5.wontFlee = true;
										agent5.agentActive = true;
										agent5.SetBrainActive(true);
										agent5.statusEffects.AddTrait("DontHitAligned");
										agent5.statusEffects.AddTrait("DontHitOwnKind");
										agent5.health = agent5.healthMax;
										agent5.agentRealName = "Magical Worker";
									}
								}
								if (agent.isPlayer == 0 && agent.agentRealName.Contains("City-Demolishing") && agent.gaveBlood >= 7 && !agent.dead && agent.inCombat)
								{
									if (agent.statusEffects.hasTrait("RocketPhase1[MNPCP]"))
									{
										// Range(-24, 24) gives -24 to 23. This offset shifts the
										// whole five-rocket fan, whose arms lie at -60, -30, 0, 30
										// and 60 degrees around it.
										int num94 = UnityEngine.Random.Range(-24, 24);
										if (agent.opponent != null)
										{
											agent.gc.audioHandler.Play(agent, "RocketLauncherFire");

											Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);
											bullet3.movement.RotateToAngle(agent.curAngle + 270f + num94);
											bullet3.speed = 12;
											bullet3.damage = 30;

											Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);
											bullet.movement.RotateToAngle(agent.curAngle + 270f + num94 + 30f);
											bullet.speed = 12;
											bullet.damage = 30;

											Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);
											bullet2.movement.RotateToAngle(agent.curAngle + 270f + num94 + 60f);
											bullet2.speed = 12;
											bullet2.damage = 30;

											Bullet bullet4 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);
											bullet4.movement.RotateToAngle(agent.curAngle + 270f + num94 - 30f);
											bullet4.speed = 12;
											bullet4.damage = 30;

											Bullet bullet5 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);
											bullet5.movement.RotateToAngle(agent.curAngle + 270f + num94 - 60f);
											bullet5.speed = 12;
											bullet5.damage = 30;

											// Below a third of healthMax, six more rockets follow,
											// each with its own extra jitter of -24 to 23 degrees
											// and speeds 16 down to 11.
											if (agent.health < agent.healthMax/3 && agent.opponent != null)
											{
												int num95 = 16;
												int num96 = 0;
												while (num96 < 6)
												{
													Bullet bullet7 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);

													bullet7.movement.RotateToAngle(agent.curAngle + 270f + num94 + UnityEngine.Random.Range(-24, 24));

													bullet7.speed = num95;
													bullet7.damage = 30;
													num95--;
													num96++;
												}
											}
										}
									}

									// In RocketPhase2 a TimeBomb is added and one is dropped on
									// every combat tick.
									if (agent.statusEffects.hasTrait("RocketPhase2[MNPCP]"))
									{
										InvItem invItem48 = agent.inventory.AddItem("TimeBomb");

										agent.inventory.DropItemAmount(invItem48, 1, true);
									}
								}
								// Gang-Hunting agents set every living Gangbanger and GangbangerB
								// to Hateful with hate 5, on every tick.
								if (agent.agentRealName.Contains("Gang-Hunting") && !agent.dead && agent.isPlayer == 0 && agent.gaveBlood != 0)
								{
									int num93 = 0;
									while (num93 < agent.gc.agentList.Count)
									{
										if (agent.gc.agentList[num93].agentName == "Gangbanger")
										{
											if (!agent.gc.agentList[num93].dead)
											{
												agent.relationships.SetRelInitial(agent.gc.agentList[num93], "Hateful");
												agent.relationships.SetRelHate(agent.gc.agentList[num93], 5);
											}
										}

										if (agent.gc.agentList[num93].agentName == "GangbangerB")
										{
											if (!agent.gc.agentList[num93].dead)
											{
												agent.relationships.SetRelInitial(agent.gc.agentList[num93], "Hateful");
												agent.relationships.SetRelHate(agent.gc.agentList[num93], 5);
											}
										}
										num93++;
									}
								}
								// Swim-Expert NPCs heal 12 per tick underwater and keep Fast.
								if (!agent.dead && agent.underWater && agent.agentRealName.Contains("Swim-Expert") && agent.isPlayer == 0)
								{
									agent.statusEffects.ChangeHealth(12);
									if (!agent.statusEffects.hasStatusEffect("Fast"))
									{
										agent.statusEffects.AddStatusEffect("Fast", 3);
									}
								}

								// Healthy NPCs regenerate 1 per tick when out of combat and below
								// max.
								if (!agent.dead && !agent.inCombat && !agent.inFleeCombat && agent.agentRealName.Contains("Healthy") && agent.isPlayer == 0 && agent.health < agent.healthMax)
								{
									agent.statusEffects.ChangeHealth(1f);
								}
								// A dead Artificial agent that was neither gibbed nor fell in a
								// hole plays a detect sound on ticks up to 2 and shows one message
								// on tick 1 and another on tick 2. The death reset above restarts
								// extraVar at 0, so these come one and two ticks after death.
								if (agent.agentRealName.Contains("Artificial") && agent.gaveBlood != 0 && agent.isPlayer == 0 && agent.dead && !agent.gibbed && !agent.statusEffects.hasTrait("CombustedFire[MNPCP]") && !agent.fellInHole)
								{
									if (agent.extraVar <= 2)
									{
										agent.gc.audioHandler.Play(agent, "CopBotDetect");
									}
									if (agent.extraVar == 1)
									{
										agent.gc.spawnerMain.SpawnTalkText(agent, "SUSTAINED CRITICAL DAMAGE", false);
									}
									if (agent.extraVar == 2)
									{
										agent.gc.spawnerMain.SpawnTalkText(agent, "BURNING SELF...", false);
									}
								}
								// A HealBot heals the living NPC it follows by 25 per tick while
								// that agent is below max.
								if (agent.agentName == "CopBot" && agent.agentRealName.Contains("HealBot") && !agent.dead && agent.isPlayer == 0 && agent != null)
								{
									int num62 = 0;
									while (num62 < agent.gc.agentList.Count)
									{
										if (agent.gc.agentList[num62].isPlayer == 0 && !agent.gc.agentList[num62].dead && agent.following == agent.gc.agentList[num62])
										{
											Agent agent222 = agent.gc.agentList[num62];
											if (agent222.health < agent222.healthMax)
											{
												agent222.statusEffects.ChangeHealth(25f);
												if (!agent.statusEffects.hasTrait("CantSpeakEnglish"))
												{
													agent.gc.spawnerMain.SpawnTalkText(agent, "Healing...", false);
												}
											}
										}
										num62++;
									}
								}
								// Scared agents each roll a 20% chance per tick for Paralyzed and,
								// independently, for Confused, each lasting 3 and only if not
								// already present.
								if (agent.statusEffects.hasStatusEffect("Scared[MNPCP]") && !agent.dead)
								{
									if (!agent.statusEffects.hasStatusEffect("Paralyzed"))
									{
										if (agent.gc.percentChance(20))
										{
											agent.statusEffects.AddStatusEffect("Paralyzed", 3);
										}
									}
									if (!agent.statusEffects.hasStatusEffect("Confused"))
									{
										if (agent.gc.percentChance(20))
										{
											agent.statusEffects.AddStatusEffect("Confused", 3);
										}
									}
								}
								// MegaRegen heals 10 per tick and HealthParasite drains 1 per
								// tick. Both apply to players as well.
								if (agent.statusEffects.hasStatusEffect("MegaRegen[MNPCP]") && !agent.dead)
								{
									agent.statusEffects.ChangeHealth(10);
								}
								if (agent.statusEffects.hasStatusEffect("HealthParasite[MNPCP]") && !agent.dead)
								{
									agent.statusEffects.ChangeHealth(-1);
								}
								// Runs on every third tick of the 30-tick cycle.
								if (agent.extraVar == 3 || agent.extraVar == 6 || agent.extraVar == 9 || agent.extraVar == 12 || agent.extraVar == 15 || agent.extraVar == 18 || agent.extraVar == 21 || agent.extraVar == 24 || agent.extraVar == 27 || agent.extraVar == 30)
								{
									if (agent.agentRealName.Contains("Collapsed Ruler") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && !agent.dead)
									{
										// num95 (from -24 to 23) offsets the whole volley and
										// num96 sets the per-rocket jitter. The jitter is 3
										// degrees normally, 15 below half health and 60 below a
										// fifth. Example: at 15 of 100 health each rocket gets its
										// own -60 to 59 degree spread.
										int num95 = UnityEngine.Random.Range(-24, 24);
										int num96 = 3;
										if (agent.health < agent.healthMax * 0.5)
										{
											num96 = 15;
										}
										if (agent.health < agent.healthMax * 0.2)
										{
											num96 = 60;
										}
										if (agent.opponent != null)
										{
											agent.gc.audioHandler.Play(agent, "RevolverFire1");

											int num97 = 21;
											int num98 = 0;
											while (num98 < 20)
											{
												Bullet bullet8 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Rocket, agent);
												bullet8.movement.RotateToObjectOffsetTr(agent.opponent.go);
												// Each rocket is first aimed at the opponent, then
												// its z angle is moved by -num95 plus its own
												// jitter. Speeds run 21 down to 2 over the 20
												// rockets.
												bullet8.movement.RotateToAngleTransform(bullet8.tr.eulerAngles.z - num95 + UnityEngine.Random.Range(num96 * -1, num96));
												bullet8.speed = num97;
												bullet8.damage = 14;
												num97--;
												num98++;
											}
										}
									}

									// Mythical agents in combat fire one zero-damage freeze shot
									// at the opponent every third tick.
									if (agent.agentRealName.Contains("Mythical") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead && agent.inCombat)
									{
										Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.FreezeRay2, agent);
										bullet.movement.RotateToObjectOffsetTr(agent.opponent.go);
										bullet.damage = 0;
										bullet.speed = 12;
									}
									// Five zero-damage tasers at 0, ±25 and ±45 degrees, with
									// speeds 14, 13 and 12 from the center out.
									if (agent.agentRealName.Contains("Shockful") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead && agent.inCombat)
									{
										agent.gc.audioHandler.Play(agent, "TaserFire");

										Bullet bullet = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
										bullet.movement.RotateToAngle(agent.curAngle + 270f);
										bullet.speed = 14;
										bullet.damage = 0;
										Bullet bullet2 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
										bullet2.speed = 12;
										bullet2.movement.RotateToAngle(agent.curAngle + 270f + 45);
										bullet2.damage = 0;
										Bullet bullet3 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
										bullet3.speed = 12;
										bullet3.movement.RotateToAngle(agent.curAngle + 270f - 45);
										bullet3.damage = 0;
										Bullet bullet4 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
										bullet4.speed = 13;
										bullet4.movement.RotateToAngle(agent.curAngle + 270f + 25);
										bullet4.damage = 0;
										Bullet bullet5 = agent.gc.spawnerMain.SpawnBullet(new Vector2(agent.curPosition.x, agent.curPosition.y), bulletStatus.Taser, agent);
										bullet5.speed = 13;
										bullet5.movement.RotateToAngle(agent.curAngle + 270f - 25);
										bullet5.damage = 0;
									}
									// On tick 3 of a dead Artificial agent's cycle, fire spawns on
									// it. CombustedFire then stops this from repeating and also
									// ends the messages above.
									if (agent.agentRealName.Contains("Artificial") && agent.gaveBlood != 0 && agent.isPlayer == 0 && agent.dead && !agent.gibbed && !agent.statusEffects.hasTrait("CombustedFire[MNPCP]"))
									{
										agent.gc.spawnerMain.SpawnFire(agent, agent.gameObject);
										agent.statusEffects.AddTrait("CombustedFire[MNPCP]");
									}
								}
								// Runs on every fifth tick.
								if (agent.extraVar == 5 || agent.extraVar == 10 || agent.extraVar == 15 || agent.extraVar == 20 || agent.extraVar == 25 || agent.extraVar == 30)
								{
									if (agent.agentRealName.Contains("Stealthy") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead && !agent.statusEffects.hasStatusEffect("InvisibleLimited") && !agent.inCombat && !agent.inFleeCombat)
									{
										agent.statusEffects.AddStatusEffect("InvisibleLimited", 25);
									}
									// Five ticks after a Disease-Infested boss dies, one Monstrous
									// Parasite spawns on the corpse. Its gaveBlood 7 lets it run
									// the parasite attacks.
									if (agent.agentRealName.Contains("Disease-Infested") && agent.gaveBlood >= 7 && agent.isPlayer == 0 && agent.dead && !agent.statusEffects.hasTrait("SpawnedParasite[MNPCP]"))
									{
										agent.statusEffects.AddTrait("SpawnedParasite[MNPCP]");
										agent.SpawnParticleEffect("BloodExplosion", agent.tr.position);
										agent.gc.audioHandler.Play(agent, "ExplodeSlime");
										agent.gc.audioHandler.Play(agent, "ExplodeMonkeyBarrel");
										Agent agent22 = agent.gc.spawnerMain.SpawnAgent(agent.curPosition, null, "WerewolfB");
										agent22.agentRealName = "Monstrous Parasite";
										agent22.agentHitboxScript.eyesColor = new Color32(64, 64, 64, byte.MaxValue);
										agent22.agentHitboxScript.skinColor = new Color32(64, 64, 64, byte.MaxValue);
										agent22.agentHitboxScript.hairColor = new Color32(140, 148, 24, byte.MaxValue);
										agent22.agentHitboxScript.legsColor = new Color32(140, 148, 24, byte.MaxValue);
										agent22.wontFlee = true;
										agent22.gaveBlood = 7;
										agent22.statusEffects.AddStatusEffect("Agile[MNPCP]", 9999);
										agent22.SetSpeed(-2);
										agent22.SetStrength(3);
										agent22.SetEndurance(39);
										agent22.inhuman = true;
										agent22.preventsMindControl = true;
										int num55 = 0;
										// The parasite and every agent on the list, itself
										// included, are set to hate each other with value 5.
										while (num55 < agent22.gc.agentList.Count)
										{
											agent22.wontFlee = true;
											agent22.mustFlee = false;
											agent22.gc.agentList[num55].relationships.SetRelHate(agent22, 5);
											agent22.relationships.SetRelHate(agent22.gc.agentList[num55], 5);
											num55++;
										}
										agent22.health = agent22.healthMax;
										agent22.Say("SCREEEE!!!", true);
									}
									if (agent.isPlayer == 0 && agent.agentName == "Hobo" && agent.agentRealName.Contains("Ravaging Soul") && agent.gaveBlood >= 7 && !agent.dead)
									{
										// Phase toggles. When neither trait is present the first
										// phase is set, so these bosses start in BulletPhase,
										// RocketPhase1, TaserPhase or BulletPhase1 at tick 5 and
										// switch every five ticks after that.
										if (agent.statusEffects.hasTrait("BulletPhase[MNPCP]"))
										{
											agent.statusEffects.RemoveTrait("BulletPhase[MNPCP]");
											agent.statusEffects.AddTrait("MeleePhase[MNPCP]");
										}
										else
										{
											agent.statusEffects.AddTrait("BulletPhase[MNPCP]");
											agent.statusEffects.RemoveTrait("MeleePhase[MNPCP]");
										}
									}

									if (agent.isPlayer == 0 && agent.agentRealName.Contains("City-Demolishing") && agent.gaveBlood >= 7 && !agent.dead)
									{
										if (agent.statusEffects.hasTrait("RocketPhase1[MNPCP]"))
										{
											agent.statusEffects.RemoveTrait("RocketPhase1[MNPCP]");
											agent.statusEffects.AddTrait("RocketPhase2[MNPCP]");
										}
										else
										{
											agent.statusEffects.AddTrait("RocketPhase1[MNPCP]");
											agent.statusEffects.RemoveTrait("RocketPhase2[MNPCP]");
										}
									}

									if (agent.isPlayer == 0 && agent.agentName == "Alien" && agent.agentRealName.Contains("Elemental Alien") && !agent.dead)
									{
										if (agent.statusEffects.hasTrait("TaserPhase[MNPCP]"))
										{
											agent.statusEffects.RemoveTrait("TaserPhase[MNPCP]");
											agent.statusEffects.AddTrait("FreezePhase[MNPCP]");
										}
										else
										{
											agent.statusEffects.AddTrait("TaserPhase[MNPCP]");
											agent.statusEffects.RemoveTrait("FreezePhase[MNPCP]");
										}
									}

									if (agent.isPlayer == 0 && agent.agentName == "CopBot" && agent.agentRealName.Contains("Combat Bot") && !agent.dead)
									{
										if (agent.statusEffects.hasTrait("BulletPhase1[MNPCP]"))
										{
											agent.statusEffects.RemoveTrait("BulletPhase1[MNPCP]");
											agent.statusEffects.AddTrait("BulletPhase2[MNPCP]");
										}
										else
										{
											agent.statusEffects.AddTrait("BulletPhase1[MNPCP]");
											agent.statusEffects.RemoveTrait("BulletPhase2[MNPCP]");
										}
									}

									// Once the Lunatical master has died, the doll spawns a
									// Ravaging Soul once, guarded by FormSummoned, loses 999
									// health and is renamed.
									if (agent.isPlayer == 0 && agent.agentName == "Hobo" && agent.agentRealName.Contains("Living Voodoo Doll") && agent.statusEffects.hasTrait("MasterKilled[MNPCP]") && !agent.statusEffects.hasTrait("FormSummoned"))
									{
										agent.statusEffects.AddTrait("FormSummoned");
										agent.SpawnParticleEffect("ExplosionEMP", agent.tr.position);
										agent.gc.audioHandler.Play(agent, "AgentRevive");
										Agent agent22 = agent.gc.spawnerMain.SpawnAgent(agent.curPosition, null, "Hobo");
										agent22.agentRealName = "Ravaging Soul";
										// The new Ravaging Soul gets gaveBlood 7, so the
										// bullet-phase pulses and toggles above apply to it. It is
										// also set to hate every agent, as the parasite is.
										agent22.agentHitboxScript.eyesColor = new Color32(147, 0, 245, byte.MaxValue);
										agent22.agentHitboxScript.hairColor = new Color32(8, 4, 7, byte.MaxValue);
										agent22.agentHitboxScript.bodyColor = new Color32(64, 64, 64, byte.MaxValue);
										agent22.agentHitboxScript.legsColor = new Color32(196, 65, 93, byte.MaxValue);
										agent22.agentHitboxScript.skinColor = new Color32(196, 65, 93, byte.MaxValue);
										agent22.wontFlee = true;
										agent22.gaveBlood = 7;
										agent22.SetSpeed(2);
										agent22.SetStrength(7);
										agent22.SetEndurance(49);
										agent22.inhuman = true;
										agent22.preventsMindControl = true;
										int num55 = 0;
										while (num55 < agent22.gc.agentList.Count)
										{
											agent22.wontFlee = true;
											agent22.mustFlee = false;
											agent22.gc.agentList[num55].relationships.SetRelHate(agent22, 5);
											agent22.relationships.SetRelHate(agent22.gc.agentList[num55], 5);
											num55++;
										}
										agent22.health = agent22.healthMax;
										agent22.Say("FREEDOOMMMMM!!!", true);

										agent.statusEffects.ChangeHealth(-999);

										agent.agentRealName = "Lifeless Doll";
									}
								}
								// Every tenth tick, a Winter-Loving agent that is not already
								// frozen and does not block debuffs freezes itself for 5.
								if (agent.extraVar == 10 || agent.extraVar == 20 || agent.extraVar == 30)
								{
									if (agent.agentRealName.Contains("Winter-Loving") && agent.gaveBlood != 0 && agent.isPlayer == 0 && !agent.dead && !agent.preventStatusEffects && !agent.statusEffects.hasStatusEffect("BlockDebuffs") && !agent.statusEffects.hasStatusEffect("Frozen"))
									{
										agent.gc.audioHandler.Play(agent, "Freeze");
										agent.statusEffects.AddStatusEffect("Frozen", 5);
									}
								}
								// extraVar goes back to 0 after tick 30, so the next tick is 1
								// again and every schedule above repeats on a 30-tick cycle.
								if (agent.extraVar == 30)
								{
									agent.extraVar = 0;
								}
							}
						}
					}
				}
				return;
			}
        }
    }
}

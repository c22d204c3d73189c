/*
 * Runs once when BepInEx starts the plugin and sets up all of the mod's startup state in a fixed
 * order. It first binds every config entry into fields of this partial class, so the rest of the
 * class can read them. It then registers display names, dialogue lines and mutators with
 * RogueLibs. Next it converts the relic and key sprites and hooks the game's methods through a
 * RoguePatcher. Russian translations are added last. None of the game's patched methods run before
 * these hooks are attached, so the patch methods may read the config fields directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RogueLibsCore; 
using BepInEx; 
using UnityEngine; 
using BepInEx.Configuration;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine.UI;
using System.Runtime.Remoting.Messaging;
using UnityEngine.Networking; 
using Random = UnityEngine.Random; 
using Object = UnityEngine.Object;

namespace BrisaNix 
{
    public partial class ZaldatoNPCPMod : BaseUnityPlugin
    {
		//Set up the mod on launch
		public void Awake()
		{
			//Set up config thing
			var space = "";
			// These three pieces, plus the current value of space, build every per-prefix entry.
			// For space = "Tanky" the section is "Prefix_Tanky", the key is
			// "Prefix_Tanky_Percentage" and the description is "Percentage probability of applying
			// the Tanky prefix." All per-prefix entries default to 0.
			var firstDescriptor = "Percentage probability of applying the ";
			var lastDescriptor = " prefix.";
			var prefix = "Prefix_";
			
			// A bool entry that defaults to false. Its description tells users that a percentage
			// of -1 disables a prefix even when this mode is off. Nothing here enforces that;
			// whatever reads the fields decides what each value means.
			configPrefixPercentages = Config.Bind("Percentage Mode", "Percentage mode enabled", false, "If this is set to true, prefixes can be given a specified percentage of appearing.\nSome prefixes will still be incompatible with certain characters(For example, Gorillas will still be unable to receive the Gorilla-Like prefix.)\nAdditionally, zone-specific prefixes can appear at any zone(For example, NPCs can receive the Spoiled prefix at the Slums zone)\nTo disable a prefix entirely, set its percentage to -1. Percentage mode does not have to be enabled to disable a prefix(For example, setting the Tyrannical prefix to a percentage of -1 will prevent NPCs from receiving the Tyrannical prefix)");
			// An int entry that defaults to 1. BepInEx keeps any value already saved in the config
			// file over this default, so this line only sets the first-run value.
			configPrefixMaximumBosses = Config.Bind("Maximum Boss Prefixes", "Boss prefix amount", 1, "Determines how many boss prefixes can exist on one floor. Increasing this will cause bugs.");
			// An int entry that defaults to 1. As with the other entries, no range is checked at
			// bind time, so 0 or negative values pass straight through to the code that reads the
			// field.
			configPrefixStackAmount = Config.Bind("Prefix Stacking", "Prefix stack amount", 1, "Determines how many times an NPC can receive prefixes. Increasing this will cause bugs(For example, a high amount of stacking can result in a game-freezing loop of HealBots receiving the Spoiled prefix.)");
			
			// space is reassigned right before each Bind, and the Bind reads it at once, so each
			// assignment must stay directly above its own Bind. If a Bind is moved above its
			// assignment, it registers under the previous prefix's section, and BepInEx then binds
			// that same section and key twice.
			space = "Determined";
			// Each prefix gets its own section rather than a shared one, so the config file lists
			// one small block per prefix. Renaming the text in space changes the section and key,
			// so a user's saved value under the old name is no longer read.
			configPrefixDetermined = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Healthy";
			configPrefixHealthy = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Tanky";
			configPrefixTanky = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Tough";
			configPrefixTough = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Spoiled";
			configPrefixSpoiled = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			// Hyphens stay in the section and key ("Prefix_Swim-Expert_Percentage") while the
			// field name drops them. Whatever looks up a prefix by name must use the hyphenated
			// text, not the field name.
			space = "Swim-Expert";
			configPrefixSwimExpert = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Friendly";
			configPrefixFriendly = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Mobster-Recruited";
			configPrefixMobsterRecruited = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Stealthy";
			configPrefixStealthy = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			// "Explosives-Expert" and the later plain "Expert" build different sections,
			// "Prefix_Explosives-Expert" and "Prefix_Expert". They never collide even though one
			// name contains the other.
			space = "Explosives-Expert";
			configPrefixExplosivesExpert = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Prickly";
			configPrefixPrickly = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Wall-Breaking";
			configPrefixWallBreaking = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			// The same applies to "Exceedingly-Lucky" and the later "Lucky". Each name gets its
			// own section, so a user can set the two prefixes independently.
			space = "Exceedingly-Lucky";
			configPrefixExceedinglyLucky = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Physics-Testing";
			configPrefixPhysicsTesting = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Nature-Hating";
			configPrefixNatureHating = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Gang-Hunting";
			configPrefixGangHunting = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Gun-Loving";
			configPrefixGunLoving = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Gun-Trained";
			configPrefixGunTrained = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Smart";
			configPrefixSmart = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Jock-Like";
			configPrefixJockLike = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Gorilla-Like";
			configPrefixGorillaLike = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Exhausted";
			configPrefixExhausted = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Bullet-Proofed";
			configPrefixBulletProofed = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Fast-Lunging";
			configPrefixFastLunging = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Unhesitant";
			configPrefixUnhesitant = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Murderous";
			configPrefixMurderous = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			// "Unhealthily-Heavy" here and "Heavy" further down are separate entries with separate
			// fields, configPrefixUnhealthilyHeavy and configPrefixHeavy.
			space = "Unhealthily-Heavy";
			configPrefixUnhealthilyHeavy = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			// "Extremely-Athletic" and the later "Athletic" likewise stay two independent entries.
			space = "Extremely-Athletic";
			configPrefixExtremelyAthletic = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Blind";
			configPrefixBlind = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Ninja-Like";
			configPrefixNinjaLike = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Swift-Punching";
			configPrefixSwiftPunching = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Expert";
			configPrefixExpert = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Skinny";
			configPrefixSkinny = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Fire-Loving";
			configPrefixFireLoving = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			// This config entry for the Sick prefix is a separate thing from the "Sick[MNPCP]"
			// status-effect name registered below. One is keyed in the BepInEx config file, the
			// other in RogueLibs' name table.
			space = "Sick";
			configPrefixSick = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Quick";
			configPrefixQuick = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Heavy";
			configPrefixHeavy = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Powerful";
			configPrefixPowerful = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Experienced";
			configPrefixExperienced = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Artificial";
			configPrefixArtificial = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Demonic";
			configPrefixDemonic = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Miserable";
			configPrefixMiserable = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Unwanted";
			configPrefixUnwanted = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Lucky";
			configPrefixLucky = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Backstabbing";
			configPrefixBackstabbing = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Frightened";
			configPrefixFrightened = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Bountied";
			configPrefixBountied = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Popular";
			configPrefixPopular = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Foreign";
			configPrefixForeign = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Effect-Loving";
			configPrefixEffectLoving = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Crazed";
			configPrefixCrazed = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Curious";
			configPrefixCurious = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Deaf";
			configPrefixDeaf = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Drunk";
			configPrefixDrunk = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Stoic";
			configPrefixStoic = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Confusing";
			configPrefixConfusing = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Weird";
			configPrefixWeird = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Athletic";
			configPrefixAthletic = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Treasured";
			configPrefixTreasured = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Gifted";
			configPrefixGifted = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Sniping";
			configPrefixSniping = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Tyrannical";
			configPrefixTyrannical = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Wolf-Training";
			configPrefixWolfTraining = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Mythical";
			configPrefixMythical = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Defensive";
			configPrefixDefensive = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Overreacting";
			configPrefixOverreacting = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Self-Cloning";
			configPrefixSelfCloning = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Scary";
			configPrefixScary = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Shockful";
			configPrefixShockful = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			// The three Slum entries differ only after "Slum". "Slums-Expert" has an s while
			// "Slum-Leading" and "Slum-Destroying" do not, and each spelling is part of its config
			// key.
			space = "Slums-Expert";
			configPrefixSlumsExpert = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Slum-Leading";
			configPrefixSlumLeading = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Slum-Destroying";
			configPrefixSlumDestroying = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Hard-Working";
			configPrefixHardWorking = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Blacksmith-Like";
			configPrefixBlacksmithLike = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Gun-Making";
			configPrefixGunMaking = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Disease-Infested";
			configPrefixDiseaseInfested = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Jungle-Master";
			configPrefixJungleMaster = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Lunatical";
			configPrefixLunatical = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Drug-Overdosing";
			configPrefixDrugOverdosing = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Crime-Influencing";
			configPrefixCrimeInfluencing = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Well-Equipped";
			configPrefixWellEquipped = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Advanced";
			configPrefixAdvanced = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Army-Raising";
			configPrefixArmyRaising = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "City-Demolishing";
			configPrefixCityDemolishing = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			space = "Winter-Loving";
			// This is the final per-prefix entry. Every configPrefix field is assigned before
			// RogueLibs setup begins below.
			configPrefixWinterLoving = Config.Bind(prefix + space, prefix + space + "_Percentage", 0, firstDescriptor + space + lastDescriptor);
			
			//Finalize config
			Logger.LogInfo("Welcome back to another episode of chaos!.. And also, Hellooo world!");

			// This runs after every config field is bound. Anything it sets up that reads those
			// fields therefore sees bound entries rather than nulls.
			RogueLibs.LoadFromAssembly();
			
			//ALERT TEXT
			RogueLibs.CreateCustomName("ZaldatoPrefixesMarker", "Interface", new CustomNameInfo("<color=blue>PREFIX SETTINGS\nRemember to relaunch game\n</color>"));
			// These three dialogue lines share a stem and differ by a numeric suffix, so code that
			// picks a line chooses it by that exact key. The $ prefix has no placeholders, so the
			// text is used as written.
			RogueLibs.CreateCustomName("ZaldatoPrefixesWorkerSay", "Dialogue", new CustomNameInfo($"Hello! You can adjust prefixes by accessing the config file."));
			RogueLibs.CreateCustomName("ZaldatoPrefixesWorkerSay2", "Dialogue", new CustomNameInfo($"I can try opening the config file for you. For free."));
			RogueLibs.CreateCustomName("ZaldatoPrefixesWorkerSay3", "Dialogue", new CustomNameInfo($"...Uh, did it work? If I couldn't open it, try looking in the BepInEx config folder."));
			RogueLibs.CreateCustomName("ZaldatoBossMarker", "Interface", new CustomNameInfo(""));
			
			// The mutator ID must match the string used in the other mutator's Cancellations list
			// character for character, including the "[MNPCP]" tag. Otherwise the two mutators
			// stop cancelling each other.
			var noBossesUnlock = new MutatorUnlock("NoBosses[MNPCP]");
			// Listing Boss Rush as a cancellation keeps it from being active together with No
			// Bosses. Turning one on switches the other off.
			noBossesUnlock.Cancellations.Add("BossRush[MNPCP]");
			
			// CreateCustomUnlock wraps the MutatorUnlock, and WithName attaches the English text
			// from the constructor. The object initializer adds the Russian text. The wrapper is
			// kept in noBosses so the description can be attached on the next statement.
			var noBosses = RogueLibs.CreateCustomUnlock(noBossesUnlock)
			.WithName(new CustomNameInfo("No Bosses [MNPC Prefixes]")
			{
				Russian = "Без боссов [MNPC Prefixes]"
			});
			// The description is attached as a separate step on the same wrapper and carries its
			// own Russian text.
			noBosses.WithDescription(new CustomNameInfo("Boss prefixed NPCS cannot spawn.")
			{
				Russian = "NPC с боссовыми префиксами не будут появляться."
			});

			// This mirrors the No Bosses setup: the ID here is the one named in the cancellation
			// list above.
			var bossRushUnlock = new MutatorUnlock("BossRush[MNPCP]");
			// This completes the pair. Each mutator lists the other, so the cancellation works in
			// both directions whichever one the player enables first.
			bossRushUnlock.Cancellations.Add("NoBosses[MNPCP]");
			
			// This uses the same fluent pattern as No Bosses: create the unlock, name it, and keep
			// the wrapper for the description.
			var bossRush = RogueLibs.CreateCustomUnlock(bossRushUnlock)
			.WithName(new CustomNameInfo("Boss Rush [MNPC Prefixes]")
			{
				Russian = "Босс-раш [MNPC Prefixes]"
			});
			// Boss Rush and No Bosses contradict each other, which is why the mutual cancellation
			// above is needed.
			bossRush.WithDescription(new CustomNameInfo("Boss Prefixed NPCs spawn on every floor")
			{
				Russian = "NPC с боссовыми префиксами появляются на каждом этаже."
			});
			
			//I'm keeping the original CM term because I like it too much
			//Also to make sure it's not confused with the official game's CM
			MutatorUnlock CMUnlock = new MutatorUnlock("CM[MNPCP]");
			// The "CM[MNPCP]" unlock has no Cancellations. It can therefore be combined with
			// either No Bosses or Boss Rush.
			var customUnlock = RogueLibs.CreateCustomUnlock(CMUnlock)
            .WithName(new CustomNameInfo("Challenger Mode [MNPC Prefixes]")
            {
                Russian = "Режим испытания [MNPC Prefixes]"
            });
            // The description is shown to the player. The behaviour it names lives in the patch
            // methods hooked below, not in this registration.
            customUnlock.WithDescription(new CustomNameInfo("Enemy AI is improved and some boss prefixes have higher speed. Boss prefixed NPCs lock the exit elevator.")
            {
				Russian = "ИИ врагов улучшен и у некоторых боссовых префиксов скорость немного выше. NPC с боссовыми префиксами блокируют лифт с уровня."
			});

			// A status effect can be registered under two name types with the same key.
			// "StatusEffect" holds the label and "Description" holds the explanatory text.
			// Purified and IncreaseSentience below get only a label, with no description entry.
			RogueLibs.CreateCustomName("Purified[MNPCP]", "StatusEffect", new CustomNameInfo("Adversary purified.")
			{
				Russian = "Противник очищен."
			});
			RogueLibs.CreateCustomName("IncreaseSentience[MNPCP]", "StatusEffect", new CustomNameInfo("Killer Robot Sentience")
			{
				Russian = "Разум Робота убийцы"
			});
			// From Scared on, each effect is registered twice in a row: once for the label and
			// once for its description under the same key.
			RogueLibs.CreateCustomName("Scared[MNPCP]", "StatusEffect", new CustomNameInfo("Scared")
			{
				Russian = "Напуганный"
			});
			RogueLibs.CreateCustomName("Scared[MNPCP]", "Description", new CustomNameInfo("Randomly become confused and paralyzed")
			{
				Russian = "Получает смятение и паралич."
			});
			RogueLibs.CreateCustomName("ShockShield[MNPCP]", "StatusEffect", new CustomNameInfo("Shock Shield")
			{
				Russian = "Электро-щит"
			});
			RogueLibs.CreateCustomName("ShockShield[MNPCP]", "Description", new CustomNameInfo("Electrocute melee attackers. Electrocution heals you")
			{
				Russian = "Ударяй током атакующих в ближнем бою. Удары током лечат вас"
			});
			RogueLibs.CreateCustomName("Toughened[MNPCP]", "StatusEffect", new CustomNameInfo("Toughened")
			{
				Russian = "Закалённый"
			});
			RogueLibs.CreateCustomName("Toughened[MNPCP]", "Description", new CustomNameInfo("Incoming damage is reduced")
			{
				Russian = "Входящий урон уменьшен"
			});
			RogueLibs.CreateCustomName("MegaRegen[MNPCP]", "StatusEffect", new CustomNameInfo("Mega Regeneration")
			{
				Russian = "Мега регенерация"
			});
			RogueLibs.CreateCustomName("MegaRegen[MNPCP]", "Description", new CustomNameInfo("Health greatly increases every second")
			{
				Russian = "Здоровье растёт на глазах"
			});
			RogueLibs.CreateCustomName("Agile[MNPCP]", "StatusEffect", new CustomNameInfo("Agile")
			{
				Russian = "Проворный"
			});
			RogueLibs.CreateCustomName("Agile[MNPCP]", "Description", new CustomNameInfo("Increased movement and melee speed")
			{
				Russian = "Увеличенная скорость передвижения и ближнего боя"
			});
			// This is the status effect named Sick, separate from the Sick prefix config entry
			// above.
			RogueLibs.CreateCustomName("Sick[MNPCP]", "StatusEffect", new CustomNameInfo("Sick")
			{
				Russian = "Больной"
			});
			RogueLibs.CreateCustomName("Sick[MNPCP]", "Description", new CustomNameInfo("Reduced movement and melee speed. Fist attacks inflict poison")
			{
				Russian = "Скорость передвижения и ближнего боя уменьшены. Удары кулаками отравляют"
			});
			// The description lists several protections under one effect. The effect's name string
			// has to match exactly wherever the patch code checks for it.
			RogueLibs.CreateCustomName("BossImmunity[MNPCP]", "StatusEffect", new CustomNameInfo("Grand Immunity")
			{
				Russian = "Великий иммунитет"
			});
			RogueLibs.CreateCustomName("BossImmunity[MNPCP]", "Description", new CustomNameInfo("Immune to severe status effects. Cannot fall down into the void. Ghosts cannot damage you")
			{
				Russian = "Иммунитет к тяжёлым статусным эффектам. Не может упасть в пустоту. Призраки не могут нанести тебе урон"
			});
			// The three parasite effects below share the label "Parasite Infection". Only their
			// keys and descriptions tell them apart, so code must test the key, not the displayed
			// name.
			RogueLibs.CreateCustomName("ExplosionParasite[MNPCP]", "StatusEffect", new CustomNameInfo("Parasite Infection")
			{
				Russian = "Заражение паразитами"
			});
			RogueLibs.CreateCustomName("ExplosionParasite[MNPCP]", "Description", new CustomNameInfo("Explodes when worn off. Nullified underwater")
			{
				Russian = "Взрывается при окончании таймера. Излечивается в воде"
			});
			// This is the same label as the previous effect, registered under a different key.
			RogueLibs.CreateCustomName("HealthParasite[MNPCP]", "StatusEffect", new CustomNameInfo("Parasite Infection")
			{
				Russian = "Заражение паразитами"
			});
			RogueLibs.CreateCustomName("HealthParasite[MNPCP]", "Description", new CustomNameInfo("Health decreases every second. Nullified underwater")
			{
				Russian = "Здоровье уменьшается с каждой секундой. Излечивается в воде"
			});
			// This is the third effect with the "Parasite Infection" label. Its description
			// combines a speed reduction with a melee damage reduction.
			RogueLibs.CreateCustomName("WeakParasite[MNPCP]", "StatusEffect", new CustomNameInfo("Parasite Infection")
			{
				Russian = "Заражение паразитами"
			});
			RogueLibs.CreateCustomName("WeakParasite[MNPCP]", "Description", new CustomNameInfo("Reduced movement speed, melee speed, and melee damage. Nullified underwater")
			{
				Russian = "Уменьшены скорость передвижения, скорость ближнего боя, и урон ближнего боя. Излечивается в воде"
			});
			RogueLibs.CreateCustomName("HeavyHitter[MNPCP]", "StatusEffect", new CustomNameInfo("Heavy Hitter")
			{
				Russian = "Тяжеловес"
			});
			RogueLibs.CreateCustomName("HeavyHitter[MNPCP]", "Description", new CustomNameInfo("Melee attacks can inflict Crazy Dizzy")
			{
				Russian = "Атаки в ближнем бою могут нанести Полное ошеломление"
			});
			// "Purification" (in progress) and "Purified" above are two separate keys with their
			// own labels. The 500% figure is shown text only; the actual multiplier is applied
			// elsewhere.
			RogueLibs.CreateCustomName("Purification[MNPCP]", "StatusEffect", new CustomNameInfo("Purification in progress...")
			{
				Russian = "Идёт очищение..."
			});
			RogueLibs.CreateCustomName("Purification[MNPCP]", "Description", new CustomNameInfo("Your baseball bats deal 500% more damage")
			{
				Russian = "Твои бейсбольные биты наносят на 500% больше урона"
			});
			RogueLibs.CreateCustomName("Chilled[MNPCP]", "StatusEffect", new CustomNameInfo("Chilled")
			{
				Russian = "Продрогший"
			});
			RogueLibs.CreateCustomName("Chilled[MNPCP]", "Description", new CustomNameInfo("Reduced movement speed")
			{
				Russian = "Уменьшена скорость передвижения"
			});
			// "Agent" names give display names to character types looked up by these keys.
			RogueLibs.CreateCustomName("RelicMerchant[MNPCP]", "Agent", new CustomNameInfo("Relic Merchant")
			{
				Russian = "Торговец реликвиями"
			});
			// This is another Agent display name, looked up by its bracketed key.
			RogueLibs.CreateCustomName("TalnotiaRule[MNPCP]", "Agent", new CustomNameInfo("NPCP Rule Setter")
			{
				Russian = "Устанавливатель правил NPCP"
			});
			RogueLibs.CreateCustomName("Collapsed[MNPCP]", "Agent", new CustomNameInfo("Collapsed Ruler")
			{
				Russian = "Свергнутый правитель"
			});
			RogueLibs.CreateCustomName("Batter[MNPCP]", "Agent", new CustomNameInfo("Corrupt Janitor")
			{
				Russian = "Коррумпированный уборщик"
			});
			// From here on, "Dialogue" entries are lines an agent can speak, looked up by their
			// bracketed key.
			RogueLibs.CreateCustomName("FailedFollowerIncrease[MNPCP]", "Dialogue", new CustomNameInfo($"I don't have any followers to use that for.")
			{
				Russian = "У меня нет последователей, на которых это можно использовать."
			});
			// This announcement line is worded as a notice to the player rather than a reply in
			// conversation.
			RogueLibs.CreateCustomName("MerchantSpawned[MNPCP]", "Dialogue", new CustomNameInfo("A Relic Merchant has arrived at the entrance elevator!")
			{
				Russian = "Торговец реликвиями прибыл к входному лифту!"
			});
			// "FailedNearbyCheck" and "FailedCheck" differ only in "nearby". They are two keys for
			// two different failure cases.
			RogueLibs.CreateCustomName("FailedNearbyCheck[MNPCP]", "Dialogue", new CustomNameInfo("There is no one nearby to use that for.")
			{
				Russian = "Поблизости нет никого, на ком это можно использовать."
			});
			RogueLibs.CreateCustomName("FailedCheck[MNPCP]", "Dialogue", new CustomNameInfo("There is no one to use that for.")
			{
				Russian = "Тут нет никого, на ком это можно использовать."
			});
			// This is a generic failure line, registered like the others so it can be shown in
			// either language.
			RogueLibs.CreateCustomName("FailedCoding[MNPCP]", "Dialogue", new CustomNameInfo("MNPC Prefixes messed up. Frick. [Error Message!]")
			{
				Russian = "MNPC Prefixes сломались. Чёрт. [Сообщение об ошибке!]"
			});
			// Each embedded image is turned into a sprite at 64 pixels per world unit. That scale
			// has to match the other relic art so the icons draw at the same size.
			RogueUtilities.ConvertToSprite(Properties.Resources.S_CommonRelic, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_UncommonRelic, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_RareRelic, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_EpicRelic, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_LegendaryRelic, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_UntieredRelic, 64f);
			// The boss key sprite sits between the first relic set and the numbered sets.
			RogueUtilities.ConvertToSprite(Properties.Resources.S_BossKey, 64f);
			// The "2" and "3" sets below repeat the same six tiers as the first set: Common,
			// Uncommon, Rare, Epic, Legendary and Untiered.
			RogueUtilities.ConvertToSprite(Properties.Resources.S_CommonRelic2, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_UncommonRelic2, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_RareRelic2, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_EpicRelic2, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_LegendaryRelic2, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_UntieredRelic2, 64f);
			// This is the last of the three six-tier sets, giving 19 conversions in total counting
			// the boss key.
			RogueUtilities.ConvertToSprite(Properties.Resources.S_CommonRelic3, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_UncommonRelic3, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_RareRelic3, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_EpicRelic3, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_LegendaryRelic3, 64f);
			RogueUtilities.ConvertToSprite(Properties.Resources.S_UntieredRelic3, 64f);
			
			//Harmony / RogueLibsCore stuff, I guess
			RoguePatcher patcher = new RoguePatcher(this, typeof(MyPatches));
			// Where no patch-method name is given, the patcher finds the method in MyPatches by a
			// name derived from the target type and method. Renaming a method in MyPatches
			// therefore breaks that hook. A Postfix runs after the game's method and can inspect
			// or change what it left behind.
			patcher.Postfix(typeof(ObjectInfo), nameof(ObjectInfo.LateUpdate));
			patcher.Postfix(typeof(LoadLevel), nameof(LoadLevel.SetupMore4));
			// The Type array selects one overload by its exact parameter list. If the game's
			// signature differs, the target method is not found and the hook is not attached.
			patcher.Postfix(typeof(InvInterface), nameof(InvInterface.ShowCursorText), new Type[] { typeof(string), typeof(string), typeof(PlayfieldObject), typeof(int) });
			patcher.Postfix(typeof(Agent), nameof(Agent.AgentFixedUpdate));
			patcher.Postfix(typeof(BrainUpdate), nameof(BrainUpdate.MyUpdate));
			// A postfix on damage calculation runs after the game has computed the value, so it
			// can adjust the damage for both the attacker and the target.
			patcher.Postfix(typeof(PlayfieldObject), nameof(PlayfieldObject.FindDamage), new Type[] { typeof(PlayfieldObject), typeof(bool), typeof(bool), typeof(bool) });
			// This overload of GetCurSpeed takes a single bool; the postfix runs after the game's
			// own speed result is computed.
			patcher.Postfix(typeof(Agent), nameof(Agent.GetCurSpeed), new Type[] { typeof(bool) });
			patcher.Postfix(typeof(Melee), nameof(Melee.Attack), new Type[] { typeof(bool) });
			// Prefix hooks run before the game's method. Under Harmony, a prefix returning false
			// skips the original, so the pawn shop and item-combining logic may not run at all.
			patcher.Prefix(typeof(PawnShopMachine), nameof(PawnShopMachine.UseItemOnObject), new Type[] { typeof(InvItem), typeof(int), typeof(string), typeof(string) });
			patcher.Prefix(typeof(ItemFunctions), nameof(ItemFunctions.CombineItems), new Type[] { typeof(InvItem), typeof(Agent), typeof(InvItem), typeof(int), typeof(string) });
			// These three StatusEffects queries are postfixed so that their answers can be changed
			// afterwards. They report whether an effect is an antidote or positive, and how long
			// it lasts.
			patcher.Postfix(typeof(StatusEffects), nameof(StatusEffects.IsAntidoteEffect), new Type[] { typeof(string) });
			patcher.Postfix(typeof(StatusEffects), nameof(StatusEffects.isPositiveStatusEffect), new Type[] { typeof(string) });
			patcher.Postfix(typeof(StatusEffects), nameof(StatusEffects.GetStatusEffectTime), new Type[] { typeof(string) });
			// This prefix runs before the health bar's late update, so it sees the bar before the
			// game's own update that frame.
			patcher.Prefix(typeof(AgentHealthBar), nameof(AgentHealthBar.LateUpdateAgentHealthBar));
			patcher.Prefix(typeof(InvDatabase), nameof(InvDatabase.DepleteMelee), new Type[] { typeof(int), typeof(InvItem) });
			// This prefix runs before the elevator interaction. As a prefix, it can stop the
			// interaction before the game handles it.
			patcher.Prefix(typeof(Elevator), nameof(Elevator.Interact), new Type[] { typeof(Agent) });
			patcher.Postfix(typeof(Bullet), nameof(Bullet.RayHit), new Type[]{typeof(PlayfieldObject)});
			// This postfix runs after a status effect has been removed. At that point the effect
			// is already gone from the agent's list.
			patcher.Postfix(typeof(StatusEffects), nameof(StatusEffects.RemoveStatusEffect), new Type[] { typeof(string), typeof(bool), typeof(NetworkInstanceId), typeof(bool) });
			// This prefix runs before a gun fires. Its five parameter types must match the game's
			// Shoot overload exactly.
			patcher.Prefix(typeof(Gun), nameof(Gun.Shoot), new Type[] { typeof(bool), typeof(bool), typeof(bool), typeof(int), typeof(string) });
			// This postfix on death setup runs after the game has processed the death and receives
			// the same killer object.
			patcher.Postfix(typeof(StatusEffects), nameof(StatusEffects.SetupDeath), new Type[] { typeof(PlayfieldObject), typeof(bool), typeof(bool) });
			patcher.Postfix(typeof(Agent), nameof(Agent.Trip), new Type[] { typeof(Item) });
			// SetupAgentStats receives the agent type name, so this postfix runs once stats for
			// that type have been applied.
			patcher.Postfix(typeof(Agent), nameof(Agent.SetupAgentStats), new Type[] { typeof(string) });
			// DetermineButtons receives the two agents and the lists being filled. A prefix sees
			// those lists before the game adds its own entries.
			patcher.Prefix(typeof(AgentInteractions), nameof(AgentInteractions.DetermineButtons), new Type[] { typeof(Agent), typeof(Agent), typeof(List<string>), typeof(List<string>), typeof(List<int>) });
			// The three random-table fills are postfixed, so each patch runs after the game has
			// filled its table.
			patcher.Postfix(typeof(RandomItems), nameof(RandomItems.fillItems));
			patcher.Postfix(typeof(RandomAgentWeapons), nameof(RandomAgentWeapons.fillAgentWeapons));
			patcher.Postfix(typeof(RandomSkinHair), nameof(RandomSkinHair.fillSkinHair));
			// This prefix runs before an object enters a hole's range, ahead of the game's
			// handling of that contact.
			patcher.Prefix(typeof(Hole), nameof(Hole.EnterRange), new Type[] { typeof(GameObject) });
			// This prefix runs before an agent speaks a line, so it runs ahead of the game's
			// dialogue handling.
			patcher.Prefix(typeof(Agent), nameof(Agent.SayDialogue), new Type[] { typeof(bool), typeof(string), typeof(bool), typeof(NetworkInstanceId) });
			// AddStatusEffect is matched by its six-parameter overload, and the prefix runs before
			// the effect is applied.
			patcher.Prefix(typeof(StatusEffects), nameof(StatusEffects.AddStatusEffect), new Type[] { typeof(string), typeof(bool), typeof(Agent), typeof(NetworkInstanceId), typeof(bool), typeof(int) });
			// This postfix runs after the game has spawned the home base agents.
			patcher.Postfix(typeof(LoadLevel), nameof(LoadLevel.HomeBaseAgentSpawns));
			// This postfix on agent interaction runs after the game's own Interact for the
			// interacting agent.
			patcher.Postfix(typeof(Agent), nameof(Agent.Interact), new Type[]{typeof(Agent)});
			// Relic tier colours for the dragged item, the inventory slot and the item on the
			// ground.
			patcher.Postfix(typeof(InvInterface), nameof(InvInterface.ShowDraggedItem), nameof(MyPatches.ShowDraggedItem_MyPatch), new Type[] { typeof(InvItem) });
			// This hook gives the patch-method name explicitly, so it is not bound by the default
			// naming convention.
			patcher.Postfix(typeof(InvSlot), nameof(InvSlot.SetColor), nameof(MyPatches.SetColor_MyPatch));
			// Unlike the two hooks above, this one has no explicit name. Its patch method in
			// MyPatches must follow the default naming.
			patcher.Postfix(typeof(Item), nameof(Item.UpdateItem));
			
			//Add Russian translations
			AddRussianTranslations();
		}
	}
}

/*
 * Declares a BepInEx plugin class that holds the mod's settings: one boolean switch and a long run
 * of integer settings. Each setting is kept in a private static BepInEx ConfigEntry and exposed
 * through a matching public static read-only property. Every property is a thin getter that reads
 * its entry's Value at call time, so other code reads live settings by name without handling the
 * entries. The entries must be assigned before any property is read, because each getter
 * dereferences its field with no null check.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using RogueLibsCore;
using UnityEngine;
using System.Reflection.Emit;

namespace BrisaNix
{
    [BepInPlugin("Zaldato.streetsofrogue.NPCPrefixes", "Zaldato's NPC Prefixes", "1.2.0")]

	public partial class ZaldatoNPCPMod : BaseUnityPlugin
    {
        /// <summary>
        /// The BepInPlugin attribute above is given its own string literals rather than these
        /// constants. A change to the GUID, name or version therefore has to be made in both places
        /// to keep them the same. BepInEx tells plugins apart by the GUID and by default names the
        /// plugin's config file after it, so changing it detaches the plugin from settings saved
        /// under the old GUID.
        /// </summary>
        public const string pluginGuid = "Zaldato.streetsofrogue.NPCPrefixes";
        public const string pluginName = "Zaldato's NPC Prefixes";
        /// <summary>
        /// BepInEx reads the version given in the attribute as a System.Version. It has to stay in
        /// dotted numeric form such as 1.2.0 to be understood, and this constant should match it.
        /// </summary>
        public const string pluginVersion = "1.2.0";
        /// <summary>
        /// Public instance field, unlike the static settings around it. It is declared with no
        /// initializer, so it holds null until something assigns it, and code that logs through it
        /// cannot assume a logger is present.
        /// </summary>
        public UnityEngine.Logger TalnotiaLogger;

        /// <summary>
        /// The only boolean setting, read through PrefixPercentagesMode. Like every entry here it
        /// is static, so one value is shared by every instance of the plugin and can be read from
        /// static code with no plugin reference.
        /// </summary>
        private static ConfigEntry <bool> configPrefixPercentages;
        /// <summary>
        /// Each integer entry from here down pairs one-to-one with a public Prefix property of the
        /// same suffix further below, for example configPrefixTanky with PrefixTanky. Adding a
        /// setting means adding both the field and the property and also assigning the entry.
        /// Without the assignment, the property throws a NullReferenceException on its first read.
        /// </summary>
        private static ConfigEntry <int> configPrefixDetermined;
        private static ConfigEntry <int> configPrefixHealthy;
        private static ConfigEntry <int> configPrefixTanky;
        private static ConfigEntry <int> configPrefixTough;
        private static ConfigEntry <int> configPrefixSpoiled;
        private static ConfigEntry <int> configPrefixSwimExpert;
        private static ConfigEntry <int> configPrefixFriendly;
        private static ConfigEntry <int> configPrefixMobsterRecruited;
        private static ConfigEntry <int> configPrefixStealthy;
        private static ConfigEntry <int> configPrefixExplosivesExpert;
        private static ConfigEntry <int> configPrefixPrickly;
        private static ConfigEntry <int> configPrefixWallBreaking;
        private static ConfigEntry <int> configPrefixExceedinglyLucky;
        private static ConfigEntry <int> configPrefixPhysicsTesting;
        private static ConfigEntry <int> configPrefixNatureHating;
        private static ConfigEntry <int> configPrefixGangHunting;
        private static ConfigEntry <int> configPrefixGunLoving;
        private static ConfigEntry <int> configPrefixGunTrained;
        private static ConfigEntry <int> configPrefixSmart;
        private static ConfigEntry <int> configPrefixJockLike;
        private static ConfigEntry <int> configPrefixGorillaLike;
        private static ConfigEntry <int> configPrefixExhausted;
        private static ConfigEntry <int> configPrefixBulletProofed;
        /// <summary>
        /// Entries are declared in the same order as their properties below, which keeps the two
        /// lists easy to compare line by line when one is added or removed.
        /// </summary>
        private static ConfigEntry <int> configPrefixFastLunging;
        private static ConfigEntry <int> configPrefixUnhesitant;
        private static ConfigEntry <int> configPrefixMurderous;
        private static ConfigEntry <int> configPrefixUnhealthilyHeavy;
        private static ConfigEntry <int> configPrefixExtremelyAthletic;
        private static ConfigEntry <int> configPrefixBlind;
        private static ConfigEntry <int> configPrefixNinjaLike;
        private static ConfigEntry <int> configPrefixSwiftPunching;
        private static ConfigEntry <int> configPrefixExpert;
        private static ConfigEntry <int> configPrefixSkinny;
        private static ConfigEntry <int> configPrefixFireLoving;
        private static ConfigEntry <int> configPrefixSick;
        private static ConfigEntry <int> configPrefixQuick;
        private static ConfigEntry <int> configPrefixHeavy;
        private static ConfigEntry <int> configPrefixPowerful;
        private static ConfigEntry <int> configPrefixExperienced;
        private static ConfigEntry <int> configPrefixArtificial;
        private static ConfigEntry <int> configPrefixDemonic;
        private static ConfigEntry <int> configPrefixMiserable;
        private static ConfigEntry <int> configPrefixUnwanted;
        private static ConfigEntry <int> configPrefixLucky;
        private static ConfigEntry <int> configPrefixBackstabbing;
        private static ConfigEntry <int> configPrefixFrightened;
        private static ConfigEntry <int> configPrefixBountied;
        private static ConfigEntry <int> configPrefixPopular;
        private static ConfigEntry <int> configPrefixForeign;
        private static ConfigEntry <int> configPrefixEffectLoving;
        private static ConfigEntry <int> configPrefixCrazed;
        private static ConfigEntry <int> configPrefixCurious;
        private static ConfigEntry <int> configPrefixDeaf;
        private static ConfigEntry <int> configPrefixDrunk;
        private static ConfigEntry <int> configPrefixStoic;
        private static ConfigEntry <int> configPrefixConfusing;
        private static ConfigEntry <int> configPrefixWeird;
        private static ConfigEntry <int> configPrefixAthletic;
        private static ConfigEntry <int> configPrefixTreasured;
        private static ConfigEntry <int> configPrefixGifted;
        private static ConfigEntry <int> configPrefixSniping;
        private static ConfigEntry <int> configPrefixTyrannical;
        private static ConfigEntry <int> configPrefixWolfTraining;
        private static ConfigEntry <int> configPrefixMythical;
        private static ConfigEntry <int> configPrefixDefensive;
        private static ConfigEntry <int> configPrefixOverreacting;
        private static ConfigEntry <int> configPrefixSelfCloning;
        private static ConfigEntry <int> configPrefixScary;
        private static ConfigEntry <int> configPrefixShockful;
        private static ConfigEntry <int> configPrefixSlumsExpert;
        private static ConfigEntry <int> configPrefixSlumLeading;
        private static ConfigEntry <int> configPrefixSlumDestroying;
        private static ConfigEntry <int> configPrefixHardWorking;
        private static ConfigEntry <int> configPrefixBlacksmithLike;
        private static ConfigEntry <int> configPrefixGunMaking;
        private static ConfigEntry <int> configPrefixDiseaseInfested;
        private static ConfigEntry <int> configPrefixJungleMaster;
        private static ConfigEntry <int> configPrefixLunatical;
        private static ConfigEntry <int> configPrefixDrugOverdosing;
        private static ConfigEntry <int> configPrefixCrimeInfluencing;
        private static ConfigEntry <int> configPrefixWellEquipped;
        private static ConfigEntry <int> configPrefixAdvanced;
        private static ConfigEntry <int> configPrefixArmyRaising;
        private static ConfigEntry <int> configPrefixCityDemolishing;
        private static ConfigEntry <int> configPrefixWinterLoving;
        /// <summary>
        /// The last two entries sit apart from the named prefixes but follow the same pattern.
        /// Nothing here attaches a value range to them, so the getters pass on whatever integer the
        /// entry holds, zero and negative numbers included.
        /// </summary>
        private static ConfigEntry <int> configPrefixMaximumBosses;
        private static ConfigEntry <int> configPrefixStackAmount;

        /// <summary>
        /// Reads Value on every call instead of caching it at load time. A change made to the entry
        /// while the game runs is therefore seen by the very next read. If configPrefixPercentages
        /// is still null, this getter throws rather than returning false.
        /// </summary>
        public static bool PrefixPercentagesMode { get => configPrefixPercentages.Value; }
        /// <summary>
        /// Each integer getter is a read-only wrapper with only a get accessor, so callers can read
        /// a setting through this class but cannot change it. A read returns the entry's current
        /// integer unchanged, with no clamping or default applied here. An entry holding 0 yields
        /// 0, and one holding 25 yields 25.
        /// </summary>
        public static int PrefixDetermined { get => configPrefixDetermined.Value; }
        public static int PrefixHealthy { get => configPrefixHealthy.Value; }
        public static int PrefixTanky { get => configPrefixTanky.Value; }
        public static int PrefixTough { get => configPrefixTough.Value; }
        public static int PrefixSpoiled { get => configPrefixSpoiled.Value; }
        public static int PrefixSwimExpert { get => configPrefixSwimExpert.Value; }
        public static int PrefixFriendly { get => configPrefixFriendly.Value; }
        public static int PrefixMobsterRecruited { get => configPrefixMobsterRecruited.Value; }
        public static int PrefixStealthy { get => configPrefixStealthy.Value; }
        public static int PrefixExplosivesExpert { get => configPrefixExplosivesExpert.Value; }
        public static int PrefixPrickly { get => configPrefixPrickly.Value; }
        public static int PrefixWallBreaking { get => configPrefixWallBreaking.Value; }
        public static int PrefixExceedinglyLucky { get => configPrefixExceedinglyLucky.Value; }
        public static int PrefixPhysicsTesting { get => configPrefixPhysicsTesting.Value; }
        public static int PrefixNatureHating { get => configPrefixNatureHating.Value; }
        public static int PrefixGangHunting { get => configPrefixGangHunting.Value; }
        public static int PrefixGunLoving { get => configPrefixGunLoving.Value; }
        public static int PrefixGunTrained { get => configPrefixGunTrained.Value; }
        public static int PrefixSmart { get => configPrefixSmart.Value; }
        public static int PrefixJockLike { get => configPrefixJockLike.Value; }
        public static int PrefixGorillaLike { get => configPrefixGorillaLike.Value; }
        public static int PrefixExhausted { get => configPrefixExhausted.Value; }
        public static int PrefixBulletProofed { get => configPrefixBulletProofed.Value; }
        public static int PrefixFastLunging { get => configPrefixFastLunging.Value; }
        public static int PrefixUnhesitant { get => configPrefixUnhesitant.Value; }
        public static int PrefixMurderous { get => configPrefixMurderous.Value; }
        public static int PrefixUnhealthilyHeavy { get => configPrefixUnhealthilyHeavy.Value; }
        public static int PrefixExtremelyAthletic { get => configPrefixExtremelyAthletic.Value; }
        public static int PrefixBlind { get => configPrefixBlind.Value; }
        public static int PrefixNinjaLike { get => configPrefixNinjaLike.Value; }
        public static int PrefixSwiftPunching { get => configPrefixSwiftPunching.Value; }
        /// <summary>
        /// The getters do not depend on one another and can be read in any order. Each touches only
        /// its own entry, so reading one setting never forces another to be loaded or checked.
        /// </summary>
        public static int PrefixExpert { get => configPrefixExpert.Value; }
        public static int PrefixSkinny { get => configPrefixSkinny.Value; }
        public static int PrefixFireLoving { get => configPrefixFireLoving.Value; }
        public static int PrefixSick { get => configPrefixSick.Value; }
        public static int PrefixQuick { get => configPrefixQuick.Value; }
        public static int PrefixHeavy { get => configPrefixHeavy.Value; }
        public static int PrefixPowerful { get => configPrefixPowerful.Value; }
        public static int PrefixExperienced { get => configPrefixExperienced.Value; }
        public static int PrefixArtificial { get => configPrefixArtificial.Value; }
        public static int PrefixDemonic { get => configPrefixDemonic.Value; }
        public static int PrefixMiserable { get => configPrefixMiserable.Value; }
        public static int PrefixUnwanted { get => configPrefixUnwanted.Value; }
        public static int PrefixLucky { get => configPrefixLucky.Value; }
        public static int PrefixBackstabbing { get => configPrefixBackstabbing.Value; }
        public static int PrefixFrightened { get => configPrefixFrightened.Value; }
        public static int PrefixBountied { get => configPrefixBountied.Value; }
        public static int PrefixPopular { get => configPrefixPopular.Value; }
        public static int PrefixForeign { get => configPrefixForeign.Value; }
        public static int PrefixEffectLoving { get => configPrefixEffectLoving.Value; }
        public static int PrefixCrazed { get => configPrefixCrazed.Value; }
        public static int PrefixCurious { get => configPrefixCurious.Value; }
        public static int PrefixDeaf { get => configPrefixDeaf.Value; }
        public static int PrefixDrunk { get => configPrefixDrunk.Value; }
        public static int PrefixStoic { get => configPrefixStoic.Value; }
        public static int PrefixConfusing { get => configPrefixConfusing.Value; }
        public static int PrefixWeird { get => configPrefixWeird.Value; }
        public static int PrefixAthletic { get => configPrefixAthletic.Value; }
        public static int PrefixTreasured { get => configPrefixTreasured.Value; }
        public static int PrefixGifted { get => configPrefixGifted.Value; }
        public static int PrefixSniping { get => configPrefixSniping.Value; }
        public static int PrefixTyrannical { get => configPrefixTyrannical.Value; }
        public static int PrefixWolfTraining { get => configPrefixWolfTraining.Value; }
        public static int PrefixMythical { get => configPrefixMythical.Value; }
        public static int PrefixDefensive { get => configPrefixDefensive.Value; }
        public static int PrefixOverreacting { get => configPrefixOverreacting.Value; }
        public static int PrefixSelfCloning { get => configPrefixSelfCloning.Value; }
        public static int PrefixScary { get => configPrefixScary.Value; }
        public static int PrefixShockful { get => configPrefixShockful.Value; }
        public static int PrefixSlumsExpert { get => configPrefixSlumsExpert.Value; }
        public static int PrefixSlumLeading { get => configPrefixSlumLeading.Value; }
        public static int PrefixSlumDestroying { get => configPrefixSlumDestroying.Value; }
        public static int PrefixHardWorking { get => configPrefixHardWorking.Value; }
        public static int PrefixBlacksmithLike { get => configPrefixBlacksmithLike.Value; }
        public static int PrefixGunMaking { get => configPrefixGunMaking.Value; }
        public static int PrefixDiseaseInfested { get => configPrefixDiseaseInfested.Value; }
        public static int PrefixJungleMaster { get => configPrefixJungleMaster.Value; }
        public static int PrefixLunatical { get => configPrefixLunatical.Value; }
        public static int PrefixDrugOverdosing { get => configPrefixDrugOverdosing.Value; }
        public static int PrefixCrimeInfluencing { get => configPrefixCrimeInfluencing.Value; }
        public static int PrefixWellEquipped { get => configPrefixWellEquipped.Value; }
        public static int PrefixAdvanced { get => configPrefixAdvanced.Value; }
        public static int PrefixArmyRaising { get => configPrefixArmyRaising.Value; }
        public static int PrefixCityDemolishing { get => configPrefixCityDemolishing.Value; }
        public static int PrefixWinterLoving { get => configPrefixWinterLoving.Value; }
        /// <summary>
        /// Returns the stored integer as is. Any limit on how large or small it may be is not
        /// enforced by this getter, so code reading it must handle zero or negative values itself.
        /// </summary>
        public static int PrefixMaximumBosses { get => configPrefixMaximumBosses.Value; }
        /// <summary>
        /// Last of the getters and built the same way as the rest: a direct read of
        /// configPrefixStackAmount.Value that throws if the entry was never assigned and otherwise
        /// returns its current integer, including zero or a negative number.
        /// </summary>
        public static int PrefixStackAmount { get => configPrefixStackAmount.Value; }
    }
}

using BepInEx;
using BrisaNix.Properties;
using RogueLibsCore;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace BrisaNix.Items
{
    /// <summary>
    /// Legendary relic; stacking adds purification time, so it must stay stackable.
    /// </summary>
    public class ItemMNPCP_RelicPureBat : CustomItem
    {
        /// <summary>
        /// Sets up the details of your item.
        /// The name, sprite, sounds, etc. are set here.
        /// This function runs before the game data has been loaded.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";

            // Categories
            // Passive = Shows up as passive item in inventory
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
            // Legendary tier gives the teal hover colour.
            Item.Categories.Add("Relic-Legendary[MNPCP]");

            // itemValue determines the price of the item in stores
            Item.itemValue = 700;

            // initCount is the amount you get when you purchase the item
            Item.initCount = 1;

            // rewardCount is the amount of the item you get for a reward
            Item.rewardCount = 1;

            // Can multiple stacks of the item exist in the same database?
            Item.stackable = true;

            Item.goesInToolbar = false;

            // If true, this item won't show up in the loadout machine
            Item.notInLoadoutMachine = false;

            // If true, this item won't be duplicated by the **Clone Vat
            Item.cantBeCloned = false;

        }

        /// <summary>
        /// Sets up the item, sprite, name of the item, its cost, and description.
        /// This function runs after all the other mods have been loaded.
        /// </summary>
        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo i2Name = new CustomNameInfo("Sacred Mission")
            {
                Russian = "Священная миссия"
            };
            CustomNameInfo i2Desc = new CustomNameInfo("Your baseball bats do not lose durability. 20% chance to enter a state of purification with each baseball bat hit. <color=grey>[+7 seconds of purification per stack]</color>")
            {
                Russian = "Твои бейсбольные биты не теряют прочность. 20% шанс войти в состояние очищения с каждым ударом бейсбольной битой. <color=grey>[+7 секунд очищения за каждый доп. стак]</color>"
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicPureBat>()
                .WithName(i2Name)
                .WithDescription(i2Desc)
                .WithSprite(Properties.Resources.S_LegendaryRelic)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 12,
                    LoadoutCost = 12,
                });
        }
    }
} // This is the end of the namespace

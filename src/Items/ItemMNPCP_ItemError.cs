using BepInEx;
using BrisaNix.Properties;
using RogueLibsCore;
using UnityEngine.UI;

namespace BrisaNix.Items
{
    /// <summary>
    /// Untiered relic with a fixed error name and description; nothing here grants it.
    /// </summary>
    public class ItemMNPCP_ItemError : CustomItem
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
            // Untiered gives the yellow hover colour.
            Item.Categories.Add("Relic-Untiered[MNPCP]");

            // itemValue determines the price of the item in stores
            Item.itemValue = 100;

            // initCount is the amount you get when you purchase the item
            Item.initCount = 1;

            // rewardCount is the amount of the item you get for a reward
            Item.rewardCount = 1;

            // Can multiple stacks of the item exist in the same database?
            Item.stackable = true;

            Item.goesInToolbar = false;

            // If true, this item won't show up in the loadout machine
            Item.notInLoadoutMachine = true;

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
            CustomNameInfo i2Name = new CustomNameInfo("Error from MNPC Prefixes")
            {
                Russian = "Ошибка из MNPC Prefixes"
            };
            CustomNameInfo i2Desc = new CustomNameInfo("<color=red>You're not supposed to get this!</color>")
            {
                Russian = "<color=red>Ты не должен был получить это!</color>"
            };
            // No unlock is attached, unlike the tiered relics.
            RogueLibs.CreateCustomItem<ItemMNPCP_ItemError>()
                .WithName(i2Name)
                .WithDescription(i2Desc)
                .WithSprite(Resources.S_UntieredRelic);
        }
    }
} // This is the end of the namespace

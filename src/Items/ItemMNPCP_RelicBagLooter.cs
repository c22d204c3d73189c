using BepInEx;
using BrisaNix.Properties;
using RogueLibsCore;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace BrisaNix.Items
{
    /// <summary>
    /// Epic relic whose effect grows with stack count, as the description says, so it must stay
    /// stackable.
    /// </summary>
    public class ItemMNPCP_RelicBagLooter : CustomItem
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
            // This tier category gives it the orange hover colour in InvInterface_ShowCursorText.
            Item.Categories.Add("Relic-Epic[MNPCP]");

            // itemValue determines the price of the item in stores
            Item.itemValue = 300;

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
            CustomNameInfo i2Name = new CustomNameInfo("Mad God")
            {
                Russian = "Безумный Бог"
            };
            CustomNameInfo i2Desc = new CustomNameInfo("High-rarity prefix NPCs may drop special loot bags on death. Only applies to those that you have killed directly. <color=grey>[+1 possible loot bag per extra stack]</color>")
            {
                Russian = "Персонажи с крайне редкими префиксами после смерти могут дропнуть особые мешки с лутом. Работает только с теми, кого убили именно вы. <color=grey>[+1 возможность появления мешка за каждый доп. стак]</color>"
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicBagLooter>()
                .WithName(i2Name)
                .WithDescription(i2Desc)
                .WithSprite(Properties.Resources.S_EpicRelic)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 3,
                    LoadoutCost = 3,
                });
        }
    }
} // This is the end of the namespace

using BepInEx;
using BrisaNix.Properties;
using RogueLibsCore;
using UnityEngine.UI;

namespace BrisaNix.Items
{
    /// <summary>
    /// The quest item that the elevator patch looks for by the name "ItemMNPCP_BossKey"; renaming
    /// the class breaks the unlock check.
    /// </summary>
    public class ItemMNPCP_BossKey : CustomItem
    {
        /// <summary>
        /// Sets up the details of your item.
        /// The name, sprite, sounds, etc. are set here.
        /// This function runs before the game data has been loaded.
        /// </summary>
        public override void SetupDetails()
        {
            // A tool with value 0 that cannot be stacked, so each holder has at most one key.
            Item.itemType = "Tool";

            // Categories
            // Passive = Shows up as passive item in inventory
            Item.Categories.Add("Passive");

            // itemValue determines the price of the item in stores
            Item.itemValue = 0;

            // initCount is the amount you get when you purchase the item
            Item.initCount = 1;

            // rewardCount is the amount of the item you get for a reward
            Item.rewardCount = 1;

            // Can multiple stacks of the item exist in the same database?
            Item.stackable = false;

            Item.goesInToolbar = false;

            // If true, this item won't show up in the loadout machine
            Item.notInLoadoutMachine = false;

            // If true, this item won't be duplicated by the **Clone Vat
            Item.cantBeCloned = true;

            // If true, will give the player credit for having acquired this quest item
            Item.questItem = true;

            // Removed at level end, so a key never carries over to the next floor's lock.
            Item.destroyAtLevelEnd = true;

        }

        /// <summary>
        /// Sets up the item, sprite, name of the item, its cost, and description.
        /// This function runs after all the other mods have been loaded.
        /// </summary>
        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo i2Name = new CustomNameInfo("Boss Key")
            {
                Russian = "Ключ босса"
            };
            CustomNameInfo i2Desc = new CustomNameInfo("Used to open locked elevators. This is destroyed on the next floor.")
            {
                Russian = "Используется для разблокировки лифта. Уничтожается на следующем этаже."
            };
            // No unlock is attached, so the key cannot be bought or picked in character creation.
            RogueLibs.CreateCustomItem<ItemMNPCP_BossKey>()
                .WithName(i2Name)
                .WithDescription(i2Desc)
                .WithSprite(Resources.S_BossKey);
        }
    }
} // This is the end of the namespace

using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Passive relic; the fire damage bonus is applied wherever this item is looked up, not in this
    /// class.
    /// </summary>
    public class ItemMNPCP_RelicSolarPower : CustomItem
    {
        //Declaring Variables / SetupDetails \\ 

        public override void SetupDetails()
        {
            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
            // Rare tier, sharing the 200 value and rare sprite with the other rare passives.
            Item.Categories.Add("Relic-Rare[MNPCP]");
            Item.itemValue = 200; // Item sell value
            Item.initCount = 1; // Initial item count when bought
            Item.rewardCount = 1; // Initial item count when acquired from a chest/boss
            Item.stackable = true; // Max stack per inv slot?
            Item.goesInToolbar = false; // Can be assigned to a hotkey
            Item.notInLoadoutMachine = false; // Cannot be bought in Buy n Load?
            Item.cantBeCloned = false; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("Solar Power")
            {
                Russian = "Солнечная энергия",
            };
            // The 80% in the text must be kept in step with the multiplier used by the code
            // applying the bonus.
            CustomNameInfo desc = new CustomNameInfo("Your fires deal 80% more damage.")
            {
                Russian = "Ваш огонь наносит на 80% больше урона.",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicSolarPower>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_RareRelic, 64f)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 2,
                    LoadoutCost = 2,
                });
        }
    }
}

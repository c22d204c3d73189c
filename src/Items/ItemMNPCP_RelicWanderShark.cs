using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Passive relic; the underwater speed bonus comes from code that checks for this item, not
    /// from this class.
    /// </summary>
    public class ItemMNPCP_RelicWanderShark : CustomItem
    {
        //Declaring Variables / SetupDetails \\ 

        public override void SetupDetails()
        {
            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
            // Rare tier, matching the 200 sell value and the rare relic sprite.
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
            CustomNameInfo name = new CustomNameInfo("Rubber Shark")
            {
                Russian = "Резиновая акула",
            };
            // The description promises a fixed 100%; it says nothing about extra stacks, unlike
            // the grass and invisibility relics.
            CustomNameInfo desc = new CustomNameInfo("Move 100% faster underwater.")
            {
                Russian = "Передвигайтесь на 100% быстрее под водой.",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicWanderShark>()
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

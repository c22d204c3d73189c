using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Passive relic with no use or update code here; the melee and ranged infection is applied
    /// wherever this item's presence is checked.
    /// </summary>
    public class ItemMNPCP_RelicVirusGiver : CustomItem
    {
        //Declaring Variables / SetupDetails \\ 

        public override void SetupDetails()
        {
            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon
            // The Passive category marks this as an effect held in inventory, not a usable item.
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
            // The rarity tag sits beside the general relic tag, so code filtering by tier and code
            // filtering all relics both find it.
            Item.Categories.Add("Relic-Epic[MNPCP]");
            Item.itemValue = 300; // Item sell value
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
            CustomNameInfo name = new CustomNameInfo("Disease Infested")
            {
                Russian = "Заражённый",
            };
            CustomNameInfo desc = new CustomNameInfo("Your melee and ranged attacks infect your target with an explosive parasite.")
            {
                Russian = "Ваши атаки в ближнем и дальнем бою заражают цели взрывными паразитами.",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicVirusGiver>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_EpicRelic, 64f)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 8,
                    LoadoutCost = 8,
                });
        }
    }
}

using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Passive relic; the syringes come from floor-start code that counts this item's stacks, not
    /// from this class.
    /// </summary>
    public class ItemMNPCP_RelicFloorSyringe : CustomItem
    {
        //Declaring Variables / SetupDetails \\ 

        public override void SetupDetails()
        {
            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
            // Common tier, matching the 100 value and the common sprite.
            Item.Categories.Add("Relic-Common[MNPCP]");
            Item.itemValue = 100; // Item sell value
            Item.initCount = 1; // Initial item count when bought
            Item.rewardCount = 1; // Initial item count when acquired from a chest/boss
            // Stackable, since each extra stack adds one syringe.
            Item.stackable = true; // Max stack per inv slot?
            Item.goesInToolbar = false; // Can be assigned to a hotkey
            Item.notInLoadoutMachine = false; // Cannot be bought in Buy n Load?
            Item.cantBeCloned = false; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("Daily Dose")
            {
                Russian = "Ежедневная доза",
            };
            // Per the text, three stacks give 2 + 2 = 4 syringes, 10 seconds into each new floor.
            CustomNameInfo desc = new CustomNameInfo("Spawn 2 syringes after 10 seconds on a new floor. <color=grey>[+1 syringe per extra stack]</color>")
            {
                Russian = "Спавнит 2 шприца через 10 секунд на новом этаже. <color=grey>[+1 шприц за каждый доп. стак]</color>",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicFloorSyringe>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_CommonRelic, 64f)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 4,
                    LoadoutCost = 4,
                });
        }
    }
}

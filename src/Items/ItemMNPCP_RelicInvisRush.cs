using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Passive relic; the speed bonus while invisible comes from code that counts this item's
    /// stacks.
    /// </summary>
    public class ItemMNPCP_RelicInvisRush : CustomItem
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
            // Stackable so extra stacks add to the bonus.
            Item.stackable = true; // Max stack per inv slot?
            Item.goesInToolbar = false; // Can be assigned to a hotkey
            Item.notInLoadoutMachine = false; // Cannot be bought in Buy n Load?
            Item.cantBeCloned = false; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("Invis Rush")
            {
                Russian = "Невидимая спешка",
            };
            // Per the text, three stacks give 40 + 2×20 = 80% speed while invisible.
            CustomNameInfo desc = new CustomNameInfo("Move 40% faster while you are invisible. <color=grey>[+20% speed per extra stack]</color>")
            {
                Russian = "Двигайтесь на 40% быстрее когда вы невидимы. <color=grey>[+20% к скорости за каждый доп. стак]</color>",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicInvisRush>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_CommonRelic, 64f)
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

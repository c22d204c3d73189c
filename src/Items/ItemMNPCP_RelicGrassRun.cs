using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Passive relic; grass speed and fist damage are applied by code that counts this item's
    /// stacks.
    /// </summary>
    public class ItemMNPCP_RelicGrassRun : CustomItem
    {
        //Declaring Variables / SetupDetails \\ 

        public override void SetupDetails()
        {
            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
            Item.Categories.Add("Relic-Rare[MNPCP]");
            Item.itemValue = 200; // Item sell value
            Item.initCount = 1; // Initial item count when bought
            Item.rewardCount = 1; // Initial item count when acquired from a chest/boss
            // Stackable because extra stacks raise the bonus, per the description.
            Item.stackable = true; // Max stack per inv slot?
            Item.goesInToolbar = false; // Can be assigned to a hotkey
            Item.notInLoadoutMachine = false; // Cannot be bought in Buy n Load?
            Item.cantBeCloned = false; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("Natural Habitat")
            {
                Russian = "Естественная среда обитания"
            };
            // Per the text, two stacks give 80+40 = 120% speed and 90+30 = 120% fist damage on
            // grass.
            CustomNameInfo desc = new CustomNameInfo("Move 80% faster on grass. Deal 90% more fist damage while on grass. <color=grey>[+40% grass speed and +30% grass fist damage per extra stack]</color>")
            {
                Russian = "Двигайтесь на 80% быстрее по траве. Наносите на 90% больше урона кулаками, находясь на траве. <color=grey>[+40% скорости по траве и +30% урона кулаком на траве за доп. стак]</color>",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicGrassRun>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_RareRelic, 64f)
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

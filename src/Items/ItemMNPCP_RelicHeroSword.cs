/*
 * Registers a passive relic with RogueLibs: inventory fields, a bilingual name and description, a
 * sprite and unlock costs. Without IItemUsable it has no use action. The description promises
 * swords that deal 150% more damage while the holder is at maximum health, plus 50% per extra
 * stack.
 */
using RogueLibsCore;
using RogueLibsCore;
using DG.Tweening;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using InControl;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    //Passive
    public class ItemMNPCP_RelicHeroSword : CustomItem
    {
        /// <summary>
        /// Uncommon tier at value 150 with the Passive tag. It stacks so the per-stack damage bonus
        /// can apply.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
			Item.Categories.Add("Relic-Uncommon[MNPCP]");
			Item.itemValue = 150;
			Item.initCount = 1;
			Item.rewardCount = 1;
			Item.stackable = true;
			Item.goesInToolbar = false;
			Item.notInLoadoutMachine = false;
			Item.cantBeCloned = false;
        }
		
		//General setup
        [RLSetup]
        public static void Setup()
        {
			// Following the description, three stacks give 150 + 50 + 50 = 250% more sword damage.
			// It costs 4 in character creation and loadouts.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicHeroSword>()
			.WithName (new CustomNameInfo ("Max Sword")
				{
                    Russian = "Меч максимума"
                })
            .WithDescription (new CustomNameInfo ("Your swords deal 150% more damage while you are at max health. <color=grey>[+50% damage per extra stack]</color>")
				{
                    Russian = "Твои мечи наносят на 150% больше урона когда у тебя максимальное здоровье. <color=grey>[+50% урона за каждый доп. стак]</color>"
                })
			.WithSprite (Properties.Resources.S_UncommonRelic, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 4,
				LoadoutCost = 4,
				});
		}
    }
}

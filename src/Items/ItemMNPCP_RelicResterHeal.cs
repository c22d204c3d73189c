/*
 * Registers a passive relic with RogueLibs, giving it inventory fields, a bilingual name and
 * description, a sprite and unlock costs. It does not implement IItemUsable, so it has no use
 * action. The description promises a full heal 10 seconds after arriving on a new floor.
 */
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
    public class ItemMNPCP_RelicResterHeal : CustomItem
    {
        /// <summary>
        /// Uncommon tier at value 150 with the Passive tag.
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
			// At 5, its character creation and loadout cost is the highest of the passive relics
			// here.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicResterHeal>()
			.WithName (new CustomNameInfo ("Elevator Rest")
				{
                    Russian = "Отдых в лифте"
                })
            .WithDescription (new CustomNameInfo ("Heal to max health after 10 seconds on a new floor.")
				{
                    Russian = "Полностью восстанавливает здоровье через 10 секунд на новом этаже."
                })
			.WithSprite (Properties.Resources.S_UncommonRelic, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 5,
				LoadoutCost = 5,
				});
		}
    }
}

/*
 * Registers a passive relic with RogueLibs. SetupDetails sets its inventory fields, and Setup
 * gives it an English and Russian name and description, a sprite and unlock costs. The class does
 * not implement IItemUsable, so it has no use action of its own. Its description promises banana
 * peels that paralyze their victims.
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
    public class ItemMNPCP_RelicBananaSlip : CustomItem
    {
        /// <summary>
        /// The Passive tag marks it as an inventory-held effect. Relic-Uncommon with a value of 150
        /// matches the uncommon tier of the other relics here.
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
			// Character creation and loadouts both cost 3.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicBananaSlip>()
			.WithName (new CustomNameInfo ("Potassium Slip")
				{
                    Russian = "Калиевое скольжение"
                })
            .WithDescription (new CustomNameInfo ("Your banana peels paralyze their victims.")
				{
                    Russian = "Твои банановые кожуры парализуют жертв."
                })
			.WithSprite (Properties.Resources.S_UncommonRelic, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 3,
				LoadoutCost = 3,
				});
		}
    }
}

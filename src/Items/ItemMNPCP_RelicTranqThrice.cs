/*
 * Registers a passive relic with RogueLibs, setting its inventory fields, bilingual name and
 * description, sprite and unlock costs. It does not implement IItemUsable, so it has no use
 * action. The description promises that tranquilizer guns fire two extra darts per stack.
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
    public class ItemMNPCP_RelicTranqThrice : CustomItem
    {
        /// <summary>
        /// Uncommon tier at value 150 with the Passive tag. It stacks so each copy can add darts.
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
			// By the description, two stacks mean four extra darts per shot. It costs 4 in
			// character creation and loadouts.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicTranqThrice>()
			.WithName (new CustomNameInfo ("Office Sleep")
				{
                    Russian = "Управляющий снами"
                })
            .WithDescription (new CustomNameInfo ("Your tranquilizer guns shoot extra darts. <color=grey>[+2 darts per stack]</color>")
				{
                    Russian = "Ваши ружья-транквилизаторы выстреливают дополнительные дротики. <color=grey>[+2 дротика за каждый стак]</color>"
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

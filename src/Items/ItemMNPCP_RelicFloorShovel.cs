/*
 * Registers a passive relic with RogueLibs, giving it inventory details, a bilingual name and
 * description, a sprite and unlock costs. It does not implement IItemUsable, so it has no use
 * action. The description promises a shovel spawned 10 seconds into each new floor at 150%
 * durability, plus 100% per extra stack.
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
    public class ItemMNPCP_RelicFloorShovel : CustomItem
    {
        /// <summary>
        /// Common tier at value 100 with the Passive tag. It stacks, which is what the per-stack
        /// bonus in the description relies on.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
            Item.Categories.Add("Relic-Common[MNPCP]");
            Item.itemValue = 100;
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
			// By the description's rule, two stacks give a 250% shovel and three give 350%. It
			// costs 2 in character creation and loadouts.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicFloorShovel>()
			.WithName (new CustomNameInfo ("Grave Robber")
				{
                    Russian = "Расхититель гробниц"
                })
            .WithDescription (new CustomNameInfo ("Spawn a 150% shovel after 10 seconds in a new floor. <color=grey>[+100% durability per extra stack]</color>")
				{
                    Russian = "Спавнит лопату с 150% прочностью через 10 секунд на следующем этаже. <color=grey>[+100% к прочности за доп. стак]</color>"
                })
			.WithSprite (Properties.Resources.S_CommonRelic, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 2,
				LoadoutCost = 2,
				});
		}
    }
}

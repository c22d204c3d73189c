/*
 * Defines a usable relic that adds 3 to the accuracy modifier of each living, non-object agent
 * following its owner. Setup registers the item with RogueLibs, and SetupDetails fills in its
 * inventory fields. UseItem scans the game's agent list and buffs every matching follower. It then
 * removes one item if anyone was buffed, or keeps the item and reports failure if nobody
 * qualified.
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
	//Usable
	[ItemCategories("Usable")]
	public class ItemMNPCP_RelicAccuracyIncreaser : CustomItem, IItemUsable
	{	
        /// <summary>
        /// A value of 100 with the Relic-Common tag is the common tier used across these relics.
        /// The item stacks and stays off the toolbar.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";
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
			// RogueLibs runs this through the RLSetup attribute. The name and description carry
			// English and Russian text, and the sprite is loaded at 64 pixels per unit.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicAccuracyIncreaser>()
			.WithName (new CustomNameInfo ("Clearance")
                {
                    Russian = "Допуск"
                })
            .WithDescription (new CustomNameInfo ("Use this to give your current followers +3 Firearms.")
                {
                    Russian = "Используйте это чтобы дать вашим последователям +3 к стрельбе."
                })
			.WithSprite (Properties.Resources.S_CommonRelic2, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 3,
				LoadoutCost = 3,
				});
		}

        public bool UseItem()
        {	
            bool didTranq = false;
			
            // A follower qualifies only if it is alive, follows this owner, is not the owner
            // itself and is not an object agent.
            for (int i = 0; i < Owner.gc.agentList.Count; i++)
            {
                if(!Owner.gc.agentList[i].dead && Owner.gc.agentList[i].following == Owner && Owner.gc.agentList[i] != Owner && !Owner.gc.agentList[i].objectAgent)
			    {
			        Agent agent = Owner.gc.agentList[i];
					// Adds to the current modifier, so repeated uses stack: a follower with
					// accuracyStatMod 1 ends at 4.
					agent.SetAccuracy(agent.accuracyStatMod + 3);
					agent.gc.audioHandler.Play(Owner, "LevelUp");
					// Shows one floating status text per point granted, three in all.
					for(int j = 0; j < 3; j++)
					{
						agent.gc.spawnerMain.SpawnStatusText(agent, "BuffSpecial", "Accuracy", "BuffSpecial", string.Empty);
					}
					didTranq = true;
			    }
            }
			
			// With no qualifying follower, nothing is subtracted and false is returned, so the
			// item is kept.
			if (didTranq == false)
			{
				Owner.SayDialogue("FailedCheck[MNPCP]");
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
			}
			
            // Only one item is removed per use, however many followers were buffed.
            Item.database.SubtractFromItemCount(Item, 1);
            new ItemFunctions().UseItemAnim(Item, Owner);
            return true;
        }
    }
}

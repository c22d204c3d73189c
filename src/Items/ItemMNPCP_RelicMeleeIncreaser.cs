/*
 * Defines a usable relic that adds 3 to the strength modifier of each living, non-object agent
 * following its owner. Setup registers it with RogueLibs, and SetupDetails sets its inventory
 * fields. UseItem scans the agent list, buffs every qualifying follower, and then consumes one
 * item. If no follower qualified, it keeps the item and plays a failure line and sound.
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
	public class ItemMNPCP_RelicMeleeIncreaser : CustomItem, IItemUsable
	{	
        /// <summary>
        /// Common tier at value 100, stackable and off the toolbar, matching the other +3 stat
        /// relic.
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
			// The description calls the stat Melee, while the code raises the strength modifier.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicMeleeIncreaser>()
			.WithName (new CustomNameInfo ("Practice")
                {
                    Russian = "Практика"
                })
            .WithDescription (new CustomNameInfo ("Use this to give your current followers +3 Melee.")
                {
                    Russian = "Используйте это чтобы дать вашим последователям +3 к рукопашному бою."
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
			
            for (int i = 0; i < Owner.gc.agentList.Count; i++)
            {
                // Only living followers of this owner count, excluding the owner itself and object
                // agents.
                if(!Owner.gc.agentList[i].dead && Owner.gc.agentList[i].following == Owner && Owner.gc.agentList[i] != Owner && !Owner.gc.agentList[i].objectAgent)
			    {
			        Agent agent = Owner.gc.agentList[i];
					// Cumulative: a follower with strengthStatMod 0 goes to 3, and a second use
					// takes it to 6.
					agent.SetStrength(agent.strengthStatMod + 3);
					agent.gc.audioHandler.Play(Owner, "LevelUp");
					// Shows three status texts, one per strength point.
					for(int j = 0; j < 3; j++)
					{
						agent.gc.spawnerMain.SpawnStatusText(agent, "BuffSpecial", "Strength", "BuffSpecial", string.Empty);
					}
					didTranq = true;
			    }
            }
			
			// If nobody was buffed, nothing is spent and false is returned.
			if (didTranq == false)
			{
				Owner.SayDialogue("FailedCheck[MNPCP]");
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
			}
			
            // One item is removed per use, however many followers were affected.
            Item.database.SubtractFromItemCount(Item, 1);
            new ItemFunctions().UseItemAnim(Item, Owner);
            return true;
        }
    }
}

/*
 * Defines a usable relic that raises followers' combat levels to set values. Any living,
 * non-object follower of the owner whose toughness modifier is below 3 gets toughness 3 and melee
 * and gun skill 2. Setup registers the item with RogueLibs, and SetupDetails sets its inventory
 * fields. UseItem consumes one item only if at least one follower was changed. Otherwise it keeps
 * the item and plays a failure line and sound.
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
	public class ItemMNPCP_RelicSentienceIncreaser : CustomItem, IItemUsable
	{	
        /// <summary>
        /// Uncommon tier at value 150, even though its unlock cost is only 2.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";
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
			// The description compares the granted skills to those of a Killer Robot.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicSentienceIncreaser>()
			.WithName (new CustomNameInfo ("Sentience")
                {
                    Russian = "Разум"
                })
            .WithDescription (new CustomNameInfo ("Use this to give your current followers the combat skills of a Killer Robot.")
                {
                    Russian = "Используйте это чтобы дать вашим последователям боевые навыки Робота убийцы."
                })
			.WithSprite (Properties.Resources.S_UncommonRelic2, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 2,
				LoadoutCost = 2,
				});
		}

        public bool UseItem()
        {	
            bool didTranq = false;
			
            for (int i = 0; i < Owner.gc.agentList.Count; i++)
            {
                // Applies the same follower filter as the stat relics: alive, following this
                // owner, not the owner, not an object agent.
                if(!Owner.gc.agentList[i].dead && Owner.gc.agentList[i].following == Owner && Owner.gc.agentList[i] != Owner && !Owner.gc.agentList[i].objectAgent && !Owner.gc.agentList[i].dead && Owner.gc.agentList[i].following == Owner && Owner.gc.agentList[i] != Owner && !Owner.gc.agentList[i].objectAgent)
			    {
				    // A follower whose modToughness is already 3 or more is skipped and does not
				    // count toward success. Once every follower is upgraded, further uses fail and
				    // keep the item.
				    if(Owner.gc.agentList[i].modToughness < 3)
				    {
						Agent agent = Owner.gc.agentList[i];
						// These are fixed levels rather than increments: toughness 3, and melee
						// and gun skill 2, whatever the follower had before.
						agent.modToughness = 3;
						agent.modMeleeSkill = 2;
						agent.modGunSkill = 2;
						agent.gc.audioHandler.Play(Owner, "LevelUp");
						// Shows a single status text with the custom IncreaseSentience key, using
						// the StatusEffect type instead of a repeated BuffSpecial.
						agent.gc.spawnerMain.SpawnStatusText(agent, "BuffSpecial", "IncreaseSentience[MNPCP]", "StatusEffect");
						didTranq = true;
				    }
					
			    }
            }
			
			// If no follower was changed, nothing is subtracted and false is returned.
			if (didTranq == false)
			{
				Owner.SayDialogue("FailedCheck[MNPCP]");
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
			}
			
            // One item is used regardless of how many followers were upgraded.
            Item.database.SubtractFromItemCount(Item, 1);
            new ItemFunctions().UseItemAnim(Item, Owner);
            return true;
        }
    }
}

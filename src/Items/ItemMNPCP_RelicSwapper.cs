/*
 * Defines a reusable relic that swaps its owner with the nearest living non-object agent within 8
 * units, then locks itself for 22 seconds. Cooldown is the shared state. UseItem sets it after a
 * successful swap, Update counts it down every frame, and GetCountString shows the remaining
 * seconds in red while it is non-zero. After a swap, the item's count is reset to its recharge
 * amount instead of being reduced, so the relic is kept.
 */
using RogueLibsCore;
using RogueLibsCore;
using DG.Tweening;
using System;
using System.Linq;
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
	public class ItemMNPCP_RelicSwapper : CustomItem, IItemUsable, IDoUpdate
	{
		/// <summary>
		/// Seconds left before the next use; zero means ready. Only this class can set it.
		/// </summary>
		public float Cooldown { get; private set; }

        /// <summary>
        /// Tagged NoSell and Relic-Epic at value 300, and unlike the other relics it does not
        /// stack.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";
            Item.Categories.Add("NoSell[MNPCP]");
            Item.Categories.Add("Relic[MNPCP]");
			Item.Categories.Add("Relic-Epic[MNPCP]");
			Item.itemValue = 300;
			Item.initCount = 1;
			Item.rewardCount = 1;
			Item.stackable = false;
			Item.goesInToolbar = false;
			Item.notInLoadoutMachine = false;
			Item.cantBeCloned = false;
        }
		
		//General setup
        [RLSetup]
        public static void Setup()
        {
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicSwapper>()
			.WithName (new CustomNameInfo ("Code: Circus")
				{
                    Russian = "Код: Цирк"
                })
            .WithDescription (new CustomNameInfo ("Use this to swap positions with the closest nearby person. <color=grey>[22 second cooldown]</color>")
				{
                    Russian = "Используйте это чтобы поменяться местами с ближайшим персонажем. <color=grey>[перезарядка 22 секунды]</color>"
                })
			.WithSprite (Properties.Resources.S_EpicRelic3, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 5,
				LoadoutCost = 5,
				});
		}
		
		/// <summary>
		/// During cooldown, the count label shows the remaining time rounded to whole seconds in
		/// red, so 21.7 displays as 22. Otherwise it shows the normal count.
		/// </summary>
		public override CustomTooltip GetCountString()
        {
            if (Cooldown != 0)
            {
                return new CustomTooltip(Math.Round(Cooldown), Color.red);
            }
            return base.GetCountString();
        }

        /// <summary>
        /// Called every frame through IDoUpdate. Mathf.Max clamps the value at 0, so the Cooldown
        /// != 0 checks see an exact zero once time runs out.
        /// </summary>
        public void Update()
        {
		    Cooldown = Mathf.Max(Cooldown - Time.deltaTime, 0);
		}

        public bool UseItem()
        {
			// A use during cooldown only plays a sound and returns false, leaving the item
			// untouched.
			if (Cooldown != 0)
			{
				Owner.gc.audioHandler.Play(Owner, "CantDo");
				return false;
			}
			
			int agentClosest = 1;
            Agent agent = null;
			// num holds the best distance found so far. Starting at 12, above the 8-unit range
			// filter, any candidate passes the first comparison.
			float num = 12f;
					
			if (agentClosest != 0)
            {
				for (int i = 0; i < Owner.gc.agentList.Count; i++)
				{
					// There is no faction check, so followers, neutrals and hostiles all qualify
					// if they are alive, closer than 8 units, not the owner and not an object
					// agent.
					if (!Owner.gc.agentList[i].dead && Vector2.Distance(Owner.gc.agentList[i].curPosition, Owner.curPosition) < 8f && (Owner.gc.agentList[i] != Owner && !Owner.gc.agentList[i].objectAgent))
					{
						Agent agent2 = Owner.gc.agentList[i];
						// Strict less-than keeps the earlier agent in the list on a tie. With
						// agents at 5 and 3 units, the one at 3 is chosen.
						if (Vector2.Distance(agent2.curPosition, Owner.curPosition) < num)
						{
							agent = agent2;
							num = Vector2.Distance(agent2.curPosition, Owner.curPosition);
						}
					}
				}
            }
			
            if (agent != null)
			{
				// The 22-second cooldown starts only when a target was found.
				Cooldown = 22f;
				agent.agentInteractions.UseBodySwapper(agent, Owner);
			    // Sets the count back to rechargeAmount and calls RechargeItem rather than
			    // subtracting, so a swap does not use up the relic.
			    Item.invItemCount = Item.rechargeAmount;
                Item.database.RechargeItem(Item, false);
            }
			else
			{
				// With nobody in range, no cooldown starts and false is returned after a failure
				// line and sound.
				Owner.SayDialogue("FailedNearbyCheck[MNPCP]");
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
			}
            
            return true;
        }
    }
}

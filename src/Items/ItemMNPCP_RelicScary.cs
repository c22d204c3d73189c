/*
 * Defines a non-stackable relic that scares nearby agents and is then locked for 60 seconds,
 * tracked in the Cooldown property. Update, called through IDoUpdate, counts the cooldown down by
 * frame time and stops at 0. While it runs, GetCountString shows the rounded seconds left in red.
 * UseItem refuses while Cooldown is non-zero and otherwise applies "Scared[MNPCP]" to qualifying
 * agents within 8 units. On success it starts the cooldown and recharges the item count instead of
 * using up the item.
 */
using RogueLibsCore;
using System;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    [ItemCategories(new string[] { "Usable" })]
    public class ItemMNPCP_RelicScary : CustomItem, IItemUsable, IDoUpdate
    {
        // Seconds left before the item can be used again. It starts at 0, so the item is ready at
        // once, and only this class sets it.
        public float Cooldown { get; private set; }

        public override void SetupDetails()
        {
            //item details \\ 

            //type \\ 

            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon

            //Categories \\ 

            Item.Categories.Add("NoSell[MNPCP]");
            Item.Categories.Add("Relic[MNPCP]");
            Item.Categories.Add("Relic-Rare[MNPCP]");

            //values \\ 

            Item.itemValue = 200; // Item sell value
            Item.initCount = 1; // Initial item count when bought
            Item.rewardCount = 1; // Initial item count when acquired from a chest/boss
            Item.stackable = false; // Max stack per inv slot?

            //inv tweaks \\ 

            Item.goesInToolbar = false; // Can be assigned to a hotkey
            Item.notInLoadoutMachine = false; // Cannot be bought in Buy n Load?
            Item.cantBeCloned = false; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("Code: Intimidate")
            {
                Russian = "Код: Запугивание",
            };
            CustomNameInfo desc = new CustomNameInfo("Use this to inflict 'Scared' to nearby NPCs. <color=grey>[60 second cooldown]</color>")
            {
                Russian = "Используйте это чтобы нанести эффект 'Напуганный' на персонажей поблизости. <color=grey>[перезарядка 60 секунд]</color>",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicScary>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_RareRelic3, 64f)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 3,
                    LoadoutCost = 3,
                });
        }

        //Item \\
        public override CustomTooltip GetCountString()
        {
            if (Cooldown != 0)
            {
                // Rounded for display, so 12.6 seconds left shows as 13.
                return new CustomTooltip(Math.Round(Cooldown), Color.red);
            }
            // Once Cooldown is exactly 0, the normal count text comes back.
            return base.GetCountString();
        }

        public void Update()
        {
            // Clamping at 0 lets the != 0 checks see exactly zero, so 0.01 left minus a 0.016
            // frame gives 0, not -0.006.
            Cooldown = Mathf.Max(Cooldown - Time.deltaTime, 0);
        }

        //Use Item \\

        public bool UseItem()
        {
            //If it's not 0 then we return false. 
            if (Cooldown != 0)
            {
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
            }

			bool flag = false;

			for (int i = 0; i < Owner.gc.agentList.Count; i++)
            {
                // A target must be alive, closer than 8 units, not the owner and not an object
                // agent. It must also not block status effects, lack BlockDebuffs and not already
                // be scared. An agent that is already scared does not count as a success.
                if (!Owner.gc.agentList[i].dead && Vector2.Distance(Owner.gc.agentList[i].curPosition, Owner.curPosition) < 8f && Owner.gc.agentList[i] != Owner && !Owner.gc.agentList[i].objectAgent && !Owner.gc.agentList[i].preventStatusEffects && !Owner.gc.agentList[i].statusEffects.hasStatusEffect("BlockDebuffs") && !Owner.gc.agentList[i].statusEffects.hasStatusEffect("Scared[MNPCP]"))
                {
                    Owner.gc.agentList[i].statusEffects.AddStatusEffect("Scared[MNPCP]");
                    flag = true;
                }
            }
            if (!flag)
			{
				// A failed use sets no cooldown, so the player can try again at once.
				Owner.SayDialogue("FailedNearbyCheck[MNPCP]");
				Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
            }
			// The cooldown starts only after at least one agent was scared.
			Cooldown = 60;
			Owner.gc.audioHandler.Play(Owner, "WerewolfSlash1");
            // The count is reset to rechargeAmount and passed to RechargeItem instead of being
            // reduced, so the relic is not used up.
            Item.invItemCount = Item.rechargeAmount;
            Item.database.RechargeItem(Item, false);
            return true;
        }
    }
}

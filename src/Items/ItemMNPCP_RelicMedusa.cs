using BepInEx;
using BrisaNix.Properties;
using RogueLibsCore;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace BrisaNix.Items
{
    /////////////////////////////////////////////////////////////////////////////
    ///
    /// Use IItemUsable for a custom effect when the item is activated
    /// Use IDoUpdate to run code every tick 
    ///
    /////////////////////////////////////////////////////////////////////////////

    [ItemCategories("Usable")]
    public class ItemMNPCP_RelicMedusa : CustomItem, IItemUsable, IDoUpdate
    {
        /// <summary>
        /// Seconds left before the next use; 0 means ready. It only counts down while Update runs.
        /// </summary>
        public float Cooldown { get; private set; }

        /// <summary>
        /// Sets up the details of your item.
        /// The name, sprite, sounds, etc. are set here.
        /// This function runs before the game data has been loaded.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";

            // Categories
            Item.Categories.Add("NoSell[MNPCP]");
            Item.Categories.Add("Relic[MNPCP]");
            // Not stackable, so each holder has one cooldown.
            Item.Categories.Add("Relic-Uncommon[MNPCP]");

            // itemValue determines the price of the item in stores
            Item.itemValue = 150;

            // initCount is the amount you get when you purchase the item
            Item.initCount = 1;

            // rewardCount is the amount of the item you get for a reward
            Item.rewardCount = 1;

            // Can multiple stacks of the item exist in the same database?
            Item.stackable = false;

            Item.goesInToolbar = false;

            // If true, this item won't show up in the loadout machine
            Item.notInLoadoutMachine = false;

            // If true, this item won't be duplicated by the **Clone Vat
            Item.cantBeCloned = false;

        }

        /// <summary>
        /// Sets up the item, sprite, name of the item, its cost, and description.
        /// This function runs after all the other mods have been loaded.
        /// </summary>
        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo i2Name = new CustomNameInfo("Code: Medusa")
            {
                Russian = "Код: Медуза"
            };
            CustomNameInfo i2Desc = new CustomNameInfo("Use this to freeze anyone that is looking at you. <color=grey>[30 second cooldown]</color>")
            {
                Russian = "Используйте это чтобы заморозить всех кто смотрит на вас. <color=grey>[перезарядка 30 секунд]</color>"
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicMedusa>()
                .WithName(i2Name)
                .WithDescription(i2Desc)
                .WithSprite(Properties.Resources.S_UncommonRelic3)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 5,
                    LoadoutCost = 5,
                });
        }

        /// <summary>
        /// While cooling down, the count slot shows the rounded seconds left in red instead of the
        /// stack count.
        /// </summary>
        public override RogueLibsCore.CustomTooltip GetCountString()
        {
            if (Cooldown != 0)
            {
                return new RogueLibsCore.CustomTooltip(Math.Round(this.Cooldown), UnityEngine.Color.red);
            }
            else
            {
                return base.GetCountString();
            }
        }

        // Runs every tick
        public void Update()
        {
            // Clamped at 0 so the checks against 0 in UseItem and GetCountString ever pass again.
            Cooldown = Mathf.Max(Cooldown - Time.deltaTime, 0f);
        }

        // Runs when the item is activated
        public bool UseItem()
        {
            // A use during cooldown fails and consumes nothing.
            if (Cooldown != 0)
            {
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
            }
            var flag = false;
            for (int i = 0; i < Owner.gc.agentList.Count; i++)
            {
                // A target must be alive, not the user, not an object agent, not immune or already
                // frozen, and must have line of sight to the user with a positive LOS range.
                if (Owner.gc.agentList[i].dead == false && Owner.gc.agentList[i] != Owner && !Owner.gc.agentList[i].objectAgent && Owner.gc.agentList[i].preventStatusEffects == false && Owner.gc.agentList[i].statusEffects.hasStatusEffect("BlockDebuffs") == false && Owner.gc.agentList[i].statusEffects.hasStatusEffect("Frozen") == false && Owner.gc.agentList[i].movement.HasLOSAgent(Owner) && Owner.gc.agentList[i].LOSRange > 0f)
                {
                    Owner.gc.agentList[i].statusEffects.AddStatusEffect("Frozen");
                    flag = true;
                }
            }
            // If no one was frozen, the cooldown is not started, so the player can try again at
            // once.
            if (flag == false)
            {
                Owner.SayDialogue("FailedCheck[MNPCP]");
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
            }
            // Matches the 30-second cooldown in the description text.
            Cooldown = 30;
            Owner.gc.audioHandler.Play(Owner, "ExplodeMonkeyBarrel");
            // The count is reset to rechargeAmount so the use does not take the item away.
            Item.invItemCount = Item.rechargeAmount;
            Item.database.RechargeItem(Item, false);
            return true;
        }
    }
} // This is the end of the namespace

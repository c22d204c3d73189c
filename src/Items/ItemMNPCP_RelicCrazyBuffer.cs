/*
 * Defines a consumable relic that, when used, gives 'Invincible', 'Fast', 'Strength' and
 * 'Accurate' to its owner and to each living, non-object agent following the owner. Setup
 * registers the name, description, sprite and unlock costs with RogueLibs, and SetupDetails fills
 * in the per-item fields. UseItem scans the game's agent list and spends one unit only if at least
 * one agent was buffed; otherwise the owner speaks a failure line, a failure sound plays and the
 * use returns false.
 */
using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    [ItemCategories(new string[] { "Usable" })]
    public class ItemMNPCP_RelicCrazyBuffer : CustomItem, IItemUsable
    {
        //Declaring Variables / SetupDetails \\ 

        public override void SetupDetails()
        {
            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon
            Item.Categories.Add("Relic[MNPCP]");
            Item.Categories.Add("Relic-Epic[MNPCP]");
            Item.itemValue = 300; // Item sell value
            Item.initCount = 1; // Initial item count when bought
            Item.rewardCount = 1; // Initial item count when acquired from a chest/boss
            Item.stackable = true; // Max stack per inv slot?
            Item.goesInToolbar = false; // Can be assigned to a hotkey
            Item.notInLoadoutMachine = false; // Cannot be bought in Buy n Load?
            Item.cantBeCloned = false; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("Power")
            {
                Russian = "Сила",
            };
            CustomNameInfo desc = new CustomNameInfo("Use this to give you and your current followers 'Invincible', 'Strength', 'Accurate', and 'Fast'.")
            {
                Russian = "Используйте это чтобы дать вам и вашим последователям 'Неуязвимость', 'Силу', 'Точность' и 'Скорость'.",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicCrazyBuffer>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_EpicRelic2, 64f)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 3,
                    LoadoutCost = 3,
                });
        }

        //UseItem \\ 

        public bool UseItem()
        {
            // Set once any agent receives the buffs, and it alone decides whether the item is
            // spent.
            bool flag = false;

            for (int i = 0; i < Owner.gc.agentList.Count; i++)
            {
                if (!Owner.gc.agentList[i].dead)
                {
                    // Matches the owner itself or any agent whose following field points at the
                    // owner.
                    if (Owner.gc.agentList[i].following == Owner || Owner.gc.agentList[i] == Owner)
                    {
                        // Object agents are skipped, so they never get the effects and never set
                        // flag.
                        if (!Owner.gc.agentList[i].objectAgent)
                        {
                            Agent agent = Owner.gc.agentList[i];
                            agent.statusEffects.AddStatusEffect("Invincible");
                            agent.statusEffects.AddStatusEffect("Fast");
                            agent.statusEffects.AddStatusEffect("Strength");
                            agent.statusEffects.AddStatusEffect("Accurate");
                            // The sound plays once per buffed agent, so three buffed agents play
                            // it three times.
                            agent.gc.audioHandler.Play(Owner, "UseDrink");
                            flag = true;
                        }
                    }
                }
            }
            // Returning here, before the subtraction, leaves the stack count unchanged.
            if (!flag)
            {
                Owner.SayDialogue("FailedCheck[MNPCP]");
                Owner.gc.audioHandler.Play(Owner, "CantDo");
                return false;
            }
            // One unit per successful use, so a stack of 3 drops to 2.
            Item.database.SubtractFromItemCount(Item, 1);
            new ItemFunctions().UseItemAnim(Item, Owner);
            return true;
        }
    }
}

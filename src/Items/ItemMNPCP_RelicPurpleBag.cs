using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Bag that rolls from the tier 3 item table; it is used up even if nothing spawns.
    /// </summary>
    [ItemCategories(new string[] { "Usable" })]
    public class ItemMNPCP_RelicPurpleBag : CustomItem, IItemUsable
    {
        //Declaring Variables / SetupDetails \\ 

        public override void SetupDetails()
        {
            Item.itemType = "Consumable"; // Types are Clothes, ClothesMask, Consumable, Corpse, Dye, Grenade, Healing, KeyCard, Melee, Quest, Ranged, Throwing, Trap, Weapon
            Item.Categories.Add("Relic[MNPCP]");
            Item.Categories.Add("Relic-Untiered[MNPCP]");
            Item.itemValue = 0; // Item sell value
            Item.initCount = 1; // Initial item count when bought
            Item.rewardCount = 1; // Initial item count when acquired from a chest/boss
            Item.stackable = true; // Max stack per inv slot?
            Item.goesInToolbar = false; // Can be assigned to a hotkey
            Item.notInLoadoutMachine = true; // Cannot be bought in Buy n Load?
            // Kept out of the loadout machine and cloning so the item it gives can't be farmed.
            Item.cantBeCloned = true; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("Purple Bag")
            {
                Russian = "Фиолетовая сумка",
            };
            CustomNameInfo desc = new CustomNameInfo("May spawn a high-tier item on use.")
            {
                Russian = "Может заспавнить предмет выского тира при использовании.",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicPurpleBag>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_UntieredRelic2, 64f)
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
            InvItem invItem = new InvItem();
            // Placeholder name, replaced right away by the roll.
            invItem.invItemName = "ItemMNPCP_ItemError";
            // The tier 3 table sets this bag apart from the tier 2 pink and tier 1 brown bags.
            invItem.invItemName = Owner.gc.rnd.RandomSelect("ItemTier3", "RandomItems").ToString();
            // Must run before initCount is read, because it fills that field from the rolled name.
            invItem.SetupDetails(false);
            invItem.invItemCount = invItem.initCount;
            Debug.Log(invItem.invItemName);
			// An "Empty" roll skips the spawn, but the bag is still used up below.
			if (invItem.invItemName != "Empty")
			{
				Owner.gc.spawnerMain.SpawnItem(Owner.curPosition, invItem);
			}
            Owner.SpawnParticleEffect("Spawn", new Vector3(Owner.curPosition.x, Owner.curPosition.y, Owner.tr.position.z));
            Owner.gc.audioHandler.Play(Owner, "UseItemTeleporter2");
            Item.database.SubtractFromItemCount(Item, 1);
            new ItemFunctions().UseItemAnim(Item, Owner);
            return true;
        }
    }
}

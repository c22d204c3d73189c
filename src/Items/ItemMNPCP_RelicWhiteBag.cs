using RogueLibsCore;
using System.Linq;
using UnityEngine;
using BrisaNix.Properties;

namespace BrisaNix.Items
{
    /// <summary>
    /// Bag that rolls a random relic; one bag is used up even if the roll comes out empty.
    /// </summary>
    [ItemCategories(new string[] { "Usable" })]
    public class ItemMNPCP_RelicWhiteBag : CustomItem, IItemUsable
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
            // Excluded from the loadout machine and clone gun, with 0 sell value, so bags can't be
            // multiplied.
            Item.cantBeCloned = true; // Clone Gun
        }

        //CreateCustomItem / WithSprite / Use Tooltips \\ 

        [RLSetup]
        public static void Setup()
        {
            CustomNameInfo name = new CustomNameInfo("White Bag")
            {
                Russian = "Белая сумка",
            };
            CustomNameInfo desc = new CustomNameInfo("May spawn a random relic on use.")
            {
                Russian = "Может заспавнить рандомную реликвию при использовании.",
            };
            RogueLibs.CreateCustomItem<ItemMNPCP_RelicWhiteBag>()
                .WithName(name)
                .WithDescription(desc)
                .WithSprite(BrisaNix.Properties.Resources.S_UntieredRelic2, 64f)
                .WithUnlock(new ItemUnlock
                {
                    UnlockCost = 0,
                    IsAvailable = false,
                    CharacterCreationCost = 4,
                    LoadoutCost = 4,
                });
        }

        //UseItem \\ 

        public bool UseItem()
        {
			InvItem invItem = new InvItem();
			// Placeholder name, replaced on the next line by the roll.
			invItem.invItemName = "ItemMNPCP_ItemError";
			// Rolls from the relic merchant inventory table; a roll of "Empty" spawns nothing.
			invItem.invItemName = Owner.gc.rnd.RandomSelect("RelicMerchant[MNPCP]SpecialInv", "RandomItems").ToString();
			// Fills initCount and the other fields from the rolled name before the count is
			// copied.
			invItem.SetupDetails(false);
			invItem.invItemCount = invItem.initCount;
			Debug.Log(invItem.invItemName);
			// On "Empty" the bag is still used up and the effects still play.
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

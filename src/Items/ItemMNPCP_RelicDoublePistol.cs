/*
 * Registers a rare passive relic with RogueLibs. The RLSetup-marked Setup builds its name in two
 * languages, its description, sprite and unlock entry, and SetupDetails fills in the item's stats
 * and category tags. Nothing in this class acts on pistols: the extra bullet appears only in the
 * description text.
 */
using RogueLibsCore;
using UnityEngine;

namespace BrisaNix.Items
{
	public class ItemMNPCP_RelicDoublePistol : CustomItem
	{
		public override void SetupDetails()
		{
			base.Item.itemType = "Consumable";
			base.Item.Categories.Add("Passive");
			base.Item.Categories.Add("Relic[MNPCP]");
			// The rare tag goes with the rare sprite and a value of 200, against 100 for the
			// common relic and 150 for the uncommon one.
			base.Item.Categories.Add("Relic-Rare[MNPCP]");
			base.Item.itemValue = 200;
			base.Item.initCount = 1;
			base.Item.rewardCount = 1;
			base.Item.stackable = true;
			base.Item.goesInToolbar = false;
			base.Item.notInLoadoutMachine = false;
			base.Item.cantBeCloned = false;
		}

		[RLSetup]
		public static void Setup()
		{
			ItemBuilder itemBuilder = RogueLibs.CreateCustomItem<ItemMNPCP_RelicDoublePistol>().WithName(new CustomNameInfo
			{
				English = "Twin Pistol",
				Russian = "Сдвоенный пистолет"
			});
			ItemBuilder itemBuilder2 = itemBuilder.WithDescription(new CustomNameInfo
			{
				English = "Your pistols shoot another bullet.",
				Russian = "Твои пистолеты выстреливают ещё одну пулю."
			}).WithSprite(Properties.Resources.S_RareRelic, 64f);
			ItemUnlock unlock = new ItemUnlock
			{
				UnlockCost = 0,
				IsAvailable = false,
				CharacterCreationCost = 5,
				LoadoutCost = 5
			};
			itemBuilder2.WithUnlock(unlock);
		}
	}
}

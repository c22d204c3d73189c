/*
 * Registers a common passive relic with RogueLibs. Setup builds its name, description, common
 * sprite and unlock costs, and SetupDetails sets its value, count and category tags. The melee
 * speed bonus exists here only as description text.
 */
using RogueLibsCore;
using UnityEngine;

namespace BrisaNix.Items
{
	public class ItemMNPCP_RelicMeleeSpeed : CustomItem
	{
		public override void SetupDetails()
		{
			base.Item.itemType = "Consumable";
			base.Item.Categories.Add("Passive");
			base.Item.Categories.Add("Relic[MNPCP]");
			base.Item.Categories.Add("Relic-Common[MNPCP]");
			base.Item.itemValue = 100;
			base.Item.initCount = 1;
			base.Item.rewardCount = 1;
			// Stacking lets extra copies count toward the per-stack bonus in the description. For
			// example, three copies read as 50% + 2 × 20% = 90% faster melee attacks.
			base.Item.stackable = true;
			base.Item.goesInToolbar = false;
			base.Item.notInLoadoutMachine = false;
			base.Item.cantBeCloned = false;
		}

		[RLSetup]
		public static void Setup()
		{
			ItemBuilder itemBuilder = RogueLibs.CreateCustomItem<ItemMNPCP_RelicMeleeSpeed>().WithName(new CustomNameInfo
			{
				English = "Rogue Rush",
				Russian = "Воровской бросок"
			});
			ItemBuilder itemBuilder2 = itemBuilder.WithDescription(new CustomNameInfo
			{
				English = "Increases your melee attack speed by 50%. <color=grey>[+20% melee speed per extra stack]</color>",
				Russian = "Увеличивает скорость атаки в ближнем бою на 50%. <color=grey>[+20% скорости ближнего боя за каждый доп. стак]</color>"
			}).WithSprite(Properties.Resources.S_CommonRelic, 64f);
			// UnlockCost is 0 and IsAvailable is false. Character creation and loadouts cost 3
			// points, against 5 for the rare relic.
			ItemUnlock unlock = new ItemUnlock
			{
				UnlockCost = 0,
				IsAvailable = false,
				CharacterCreationCost = 3,
				LoadoutCost = 3
			};
			itemBuilder2.WithUnlock(unlock);
		}
	}
}

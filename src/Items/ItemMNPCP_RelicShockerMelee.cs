/*
 * Registers an uncommon passive relic with RogueLibs in the same way as the other relics. Setup
 * supplies its name, description, uncommon sprite and unlock costs, and SetupDetails sets a value
 * of 150 and the uncommon tag. The electric bolts appear only in the description.
 */
using RogueLibsCore;
using UnityEngine;

namespace BrisaNix.Items
{
	public class ItemMNPCP_RelicShockerMelee : CustomItem
	{
		public override void SetupDetails()
		{
			base.Item.itemType = "Consumable";
			base.Item.Categories.Add("Passive");
			base.Item.Categories.Add("Relic[MNPCP]");
			base.Item.Categories.Add("Relic-Uncommon[MNPCP]");
			base.Item.itemValue = 150;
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
			ItemBuilder itemBuilder = RogueLibs.CreateCustomItem<ItemMNPCP_RelicShockerMelee>().WithName(new CustomNameInfo
			{
				English = "Shock Attacks",
				Russian = "Шоковые атаки"
			});
			// The bolt count in the text grows with stacks: one copy gives 7, two give 7 + 3 = 10,
			// and three give 13. The grey colour tag sets the per-stack note apart.
			ItemBuilder itemBuilder2 = itemBuilder.WithDescription(new CustomNameInfo
			{
				English = "Your melee attacks sometimes shoot 7 bolts of electricity. <color=grey>[+3 bolts per extra stack]</color>",
				Russian = "Твои атаки в ближнем бою иногда выстреливают 7 электрических снарядов. <color=grey>[+3 снаряда за каждый доп. стак]</color>"
			}).WithSprite(Properties.Resources.S_UncommonRelic, 64f);
			// The costs of 3 match the common relic, although this relic has a higher value.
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

/*
 * Registers a passive relic with RogueLibs, setting its inventory fields, bilingual name and
 * description, sprite and unlock costs. Without IItemUsable it has no use action. Its description
 * promises to inflict Chilled on nearby hostiles, with range doubling per extra stack.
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
    //Passive
    public class ItemMNPCP_RelicMageAura : CustomItem
    {
        /// <summary>
        /// Common tier at value 100 with the Passive tag. It stacks so that extra copies can widen
        /// the described range.
        /// </summary>
        public override void SetupDetails()
        {
            Item.itemType = "Consumable";
            Item.Categories.Add("Passive");
            Item.Categories.Add("Relic[MNPCP]");
			Item.Categories.Add("Relic-Common[MNPCP]");
			Item.itemValue = 100;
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
			// It costs 2 in character creation and loadouts, the lowest among these relics along
			// with Grave Robber and Sentience.
			RogueLibs.CreateCustomItem<ItemMNPCP_RelicMageAura>()
			.WithName (new CustomNameInfo ("Mage Aura")
                {
                    Russian = "Магическая аура"
                })
            .WithDescription (new CustomNameInfo ("Inflict 'Chilled' to nearby hostiles. <color=grey>[2x range per extra stack]</color>")
                {
                    Russian = "Наносит 'Продрогший' эффект на противников поблизости. <color=grey>[2x дальность за каждый доп. стак]</color>"
                })
			.WithSprite (Properties.Resources.S_CommonRelic, 64)
			.WithUnlock(new ItemUnlock()
				{
				UnlockCost = 0,
			    IsAvailable = false,
				CharacterCreationCost = 2,
				LoadoutCost = 2,
				});
		}
    }
}

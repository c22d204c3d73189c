/*
 * Tests drive relic items through the game's own entry points and check the outcome in inventory,
 * world state, agent stats and UI. Each test builds a fresh floor and player through TestGame,
 * adds relics by name, then acts through ItemFunctions, agent hooks, shop objects or UI
 * components. The xUnit "Game" collection keeps these tests from running in parallel, since they
 * share static state such as Time.deltaTime.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace ZaldatoNPCPMod.Tests
{
    [Collection("Game")]
    public class RelicTests
    {
        /// <summary>
        /// Builds a bare InvSlot on its own GameObject, giving it an Image and a Text so that
        /// UpdateInvSlot and SetColor have components to write into.
        /// </summary>
        private static InvSlot Slot(InvItem item)
        {
            var gameObject = new GameObject("Slot");
            InvSlot slot = gameObject.AddComponent<InvSlot>();
            slot.item = item;
            slot.itemImage = gameObject.AddComponent<Image>();
            slot.itemAmountText = gameObject.AddComponent<Text>();
            return slot;
        }

        [Fact]
        public void RelicsAreRegisteredAndSetUpWithTheirCategories()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);

            InvItem pureBat = player.inventory.AddItem("ItemMNPCP_RelicPureBat");

            // Categories are sorted before comparison, so the test holds whatever order the relic
            // setup adds them in.
            Assert.Equal(new[] { "Passive", "Relic[MNPCP]", "Relic-Legendary[MNPCP]" }, pureBat.Categories.OrderBy(c => c));
            Assert.Equal("Sacred Mission", gc.nameDB.GetName("ItemMNPCP_RelicPureBat", "Item"));
            Assert.Contains("Usable", player.inventory.AddItem("ItemMNPCP_RelicMedusa").Categories);
        }

        [Fact]
        public void BagsUsedThroughTheGameRollFromTheirTablesAndAreUsedUp()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            InvItem whiteBag = player.inventory.AddItem("ItemMNPCP_RelicWhiteBag");
            InvItem brownBag = player.inventory.AddItem("ItemMNPCP_RelicBrownBag");

            // Both bags go through the normal use path rather than a bag-specific method, so any
            // consumption logic runs as it would in play.
            new ItemFunctions().UseItem(whiteBag, player);
            new ItemFunctions().UseItem(brownBag, player);

            // The test expects both bags gone from the inventory and exactly one item on the
            // floor, carrying the relic category and dropped at the player's position.
            Assert.Empty(player.inventory.InvItemList);
            Item relic = Assert.Single(gc.itemList);
            Assert.Contains("Relic[MNPCP]", relic.invItem.Categories);
            Assert.Equal(player.curPosition, relic.curPosition);
        }

        [Fact]
        public void CooldownRelicFreezesOnlookersAndShowsItsCooldownInTheSlot()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            Agent onlooker = TestGame.Spawn(gc, "Cop", 3f);
            InvItem medusa = player.inventory.AddItem("ItemMNPCP_RelicMedusa");
            InvSlot slot = Slot(medusa);

            // The first use freezes the onlooker; clearing Frozen before the second use lets the
            // assertion show that the second use froze nobody.
            new ItemFunctions().UseItem(medusa, player);
            onlooker.statusEffects.RemoveStatusEffect("Frozen");
            new ItemFunctions().UseItem(medusa, player);

            Assert.False(onlooker.statusEffects.hasStatusEffect("Frozen"));
            // The relic must still be the same inventory item after two uses, so a cooldown relic
            // is not consumed.
            Assert.Same(medusa, player.inventory.FindItem("ItemMNPCP_RelicMedusa"));
            slot.UpdateInvSlot();
            // While cooling down, the slot shows the remaining seconds in red instead of the item
            // count.
            Assert.Equal(("30", Color.red), (slot.itemAmountText.text, slot.itemAmountText.color));

            float frame = Time.deltaTime;
            // One 10-second frame should take the cooldown from 30 to 20; deltaTime is put back
            // afterwards so later tests in the collection do not run with it.
            Time.deltaTime = 10f;
            Example.Program.RunFrames(gc, 1);
            Time.deltaTime = frame;
            slot.UpdateInvSlot();
            Assert.Equal("20", slot.itemAmountText.text);
        }

        [Fact]
        public void RelicsUsedWithNobodyToActOnSayTheirFailureLineAndStay()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            InvItem medusa = player.inventory.AddItem("ItemMNPCP_RelicMedusa");
            InvItem endurance = player.inventory.AddItem("ItemMNPCP_RelicEnduranceIncreaser");
            InvSlot slot = Slot(medusa);

            new ItemFunctions().UseItem(medusa, player);
            new ItemFunctions().UseItem(endurance, player);

            // With no other agent present, each relic says the same failure line and both stay in
            // the inventory.
            Assert.Equal(new[] { "There is no one to use that for.", "There is no one to use that for." }, player.lines);
            Assert.Equal(2, player.inventory.InvItemList.Count);
            slot.UpdateInvSlot();
            // With no cooldown running, the slot falls back to the count "1" in white.
            Assert.Equal(("1", Color.white), (slot.itemAmountText.text, slot.itemAmountText.color));
        }

        [Fact]
        public void StatRelicRaisesTheHoldersFollowers()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            Agent follower = TestGame.Spawn(gc, "Cop", 1f);
            // The follower is tied to the player before the relic is used, because the stat relic
            // acts on the holder's followers.
            follower.SetFollowing(player);
            InvItem endurance = player.inventory.AddItem("ItemMNPCP_RelicEnduranceIncreaser");

            new ItemFunctions().UseItem(endurance, player);

            // The follower's endurance modifier is expected to be 7 and the relic used up.
            Assert.Equal(7, follower.enduranceStatMod);
            Assert.False(player.inventory.HasItem("ItemMNPCP_RelicEnduranceIncreaser"));
        }

        [Fact]
        public void PassiveRelicsActThroughTheGamesHooks()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            Agent victim = TestGame.Spawn(gc, "Cop", 1f);
            player.inventory.AddItem("ItemMNPCP_RelicBananaSlip");
            Item peel = gc.spawnerMain.SpawnItem(victim.tr.position, new InvItem { invItemName = "BananaPeel" });
            // The peel's owner is set to the player, which links the trip back to the relic
            // holder.
            peel.owner = player;

            // Only Trip is called here; the relic is never used, so the Paralyzed status can only
            // come through the trip hook.
            victim.Trip(peel);

            Assert.True(victim.statusEffects.hasStatusEffect("Paralyzed"));
        }

        [Fact]
        public void NoSellRelicsCannotBePawnedOrSoldThroughTheSellOMatic()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            InvItem relic = player.inventory.AddItem("ItemMNPCP_RelicMedusa");
            InvItem wrench = player.inventory.AddItem("Wrench");
            InvItem sellOMatic = player.inventory.AddItem("PortableSellOMatic");
            PawnShopMachine pawnShop = new GameObject("PawnShop").AddComponent<PawnShopMachine>();

            // The pawn shop and the Sell-O-Matic both refuse the relic, while an ordinary wrench
            // is accepted as a control case.
            Assert.False(pawnShop.UseItemOnObject(relic, 0, "", ""));
            Assert.False(new ItemFunctions().CombineItems(sellOMatic, player, relic, 0, ""));
            Assert.True(pawnShop.UseItemOnObject(wrench, 0, "", ""));

            // Only the wrench leaves the inventory, and the remaining items keep their order.
            Assert.Equal(new[] { "ItemMNPCP_RelicMedusa", "PortableSellOMatic" }, player.inventory.InvItemList.Select(i => i.invItemName));
        }

        [Fact]
        public void RelicTiersColourTheDraggedItemTheSlotAndTheItemOnTheGround()
        {
            GameController gc = TestGame.Floor(1);
            Agent player = TestGame.Player(gc);
            InvItem uncommon = player.inventory.AddItem("ItemMNPCP_RelicMedusa");
            InvItem legendary = player.inventory.AddItem("ItemMNPCP_RelicPureBat");
            var inventoryInterface = new GameObject("Inventory").AddComponent<InvInterface>();
            inventoryInterface.draggedItemImage = inventoryInterface.gameObject.AddComponent<Image>();
            InvSlot slot = Slot(uncommon);
            Item key = gc.spawnerMain.SpawnItem(new Vector3(0f, 0f, 0f), new InvItem { invItemName = "ItemMNPCP_BossKey" });
            // The ground item gets its details set up and a real image component, so UpdateItem
            // has category data to colour by and an image to colour.
            key.invItem.SetupDetails(false);
            key.itemImageReal = key.gameObject.AddComponent<Image>();

            inventoryInterface.ShowDraggedItem(legendary);
            slot.SetColor();
            key.UpdateItem();

            // The dragged image, the slot image and the ground image each get a different fixed
            // colour for their relic's tier.
            Assert.Equal((Color)new Color32(0, 255, 170, 255), inventoryInterface.draggedItemImage.color);
            Assert.Equal((Color)new Color32(62, 121, 214, 255), slot.itemImage.color);
            Assert.Equal((Color)new Color32(235, 52, 213, 255), key.itemImageReal.color);
        }
    }
}

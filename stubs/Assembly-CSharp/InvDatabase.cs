// Stand-in for the game: an inventory, an agent's or a shop's.
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
    public Agent agent;
    public List<InvItem> InvItemList = new List<InvItem>();
    public InvItem equippedWeapon;
    public InvItem fist;
    public string lastEquippedWeaponType;
    public string startingHeadPiece;
    private const int MaxSlots = 20;

    public bool HasItem(string itemName) => FindItem(itemName) != null;

    public InvItem FindItem(string itemName) => InvItemList.Find(i => i.invItemName == itemName);

    public InvItem AddItem(string itemName) => AddItem(itemName, 1);

    /// <summary>Adds to a stack of that name where the item stacks, else a new item set up by the game.</summary>
    public InvItem AddItem(string itemName, int amount)
    {
        InvItem item = FindItem(itemName);
        if (item != null && item.stackable)
        {
            item.invItemCount += amount;
            return item;
        }
        item = new InvItem { invItemName = itemName, agent = agent, database = this };
        item.SetupDetails(false);
        item.invItemCount = amount;
        InvItemList.Add(item);
        return item;
    }

    /// <summary>The game's weapon tables are not here: no weapon is added.</summary>
    public void AddRandWeapon()
    {
    }

    public bool hasEmptySlot() => InvItemList.Count < MaxSlots;

    public bool hasEmptySlotForItem(InvItem item) => hasEmptySlot() || (item.stackable && HasItem(item.invItemName));

    public bool DetermineIfCanUseWeapon(InvItem item) => !agent.statusEffects.hasTrait("CantUseWeapons");

    public void EquipWeapon(InvItem item)
    {
        equippedWeapon = item;
        lastEquippedWeaponType = item.itemType;
    }

    public void SubtractFromItemCount(InvItem item, int amount)
    {
        item.invItemCount -= amount;
        if (item.invItemCount <= 0)
        {
            InvItemList.Remove(item);
        }
    }

    /// <summary>A recharging item's count comes back without using it up.</summary>
    public void RechargeItem(InvItem item, bool noAnimation)
    {
        if (!InvItemList.Contains(item))
        {
            InvItemList.Add(item);
        }
    }

    public void DropItemAmount(InvItem item, int amount, bool actualDrop)
    {
        SubtractFromItemCount(item, amount);
        var dropped = new InvItem { invItemName = item.invItemName };
        dropped.SetupDetails(false);
        dropped.invItemCount = amount;
        agent.gc.spawnerMain.SpawnItem(agent.tr.position, dropped);
    }

    /// <summary>A melee weapon's durability goes down by the amount.</summary>
    public void DepleteMelee(int amount, InvItem myMelee)
    {
        SubtractFromItemCount(myMelee, amount);
    }
}

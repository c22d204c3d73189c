// Stand-in for the game: what using or combining an item does.
public class ItemFunctions
{
    /// <summary>The game's own item uses are not here: an item of the game's is used up.</summary>
    public void UseItem(InvItem item, Agent agent)
    {
        item.database.SubtractFromItemCount(item, 1);
    }

    /// <summary>Combines the item into the other: a PortableSellOMatic sells the other item.</summary>
    public bool CombineItems(InvItem item, Agent agent, InvItem otherItem, int slotNum, string combineType)
    {
        if (item.invItemName == "PortableSellOMatic")
        {
            otherItem.database.SubtractFromItemCount(otherItem, otherItem.invItemCount);
            return true;
        }
        return false;
    }

    public void UseItemAnim(InvItem item, Agent agent)
    {
    }
}

// Stand-in for the game: an item lying on the level.
using UnityEngine;
using UnityEngine.UI;

public class Item : PlayfieldObject
{
    public InvItem invItem;
    public Agent owner;
    public Agent thrower;
    public Image itemImageReal;
    public Vector3 previousPosTileDataCheck;
    public bool dontStealFromGround;
    public bool beingThrown;
    public bool airborne;
    public bool interactable = true;
    public bool hasInteracted;
    public bool cantPickUp;

    /// <summary>The agent picks the item up.</summary>
    public void Interact(Agent agent)
    {
        agent.inventory.AddItem(invItem.invItemName, invItem.invItemCount);
        hasInteracted = true;
        gc.itemList.Remove(this);
        gc.moneyList.Remove(this);
    }

    /// <summary>The item's frame on the level.</summary>
    public void UpdateItem()
    {
    }
}

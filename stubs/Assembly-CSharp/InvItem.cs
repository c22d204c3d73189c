// Stand-in for the game: an item, in an inventory or on the ground. The game's item data is not here:
// SetupDetails gives an item of any name a count of 1; mods fill in the rest for their own items.
using System.Collections.Generic;

public class InvItem
{
    public string invItemName;
    public int invItemCount;
    public string itemType;
    public int itemValue;
    public int initCount;
    public int rewardCount;
    public int rechargeAmount;
    public bool stackable;
    public bool goesInToolbar;
    public bool notInLoadoutMachine;
    public bool cantBeCloned;
    public bool questItem;
    public bool destroyAtLevelEnd;
    public bool isWeapon;
    public int hierarchy;
    public int hierarchy2;
    public bool dontAutomaticallySelect;
    public bool dontSelectNPC;
    public string statusEffect;
    public bool incendiaryDamage;
    public int healthChange;
    public List<string> Categories = new List<string>();
    public Agent agent;
    public InvDatabase database;

    public void SetupDetails(bool notNew)
    {
        initCount = 1;
        rewardCount = 1;
        rechargeAmount = 1;
    }

    /// <summary>Used by its holder through the game's item use.</summary>
    public void UseItem(string extraVar)
    {
        new ItemFunctions().UseItem(this, agent);
    }
}

// Stand-in for the game: one slot of the inventory interface.
using UnityEngine;
using UnityEngine.UI;

public class InvSlot : MonoBehaviour
{
    public InvItem item;
    public Image itemImage;
    public Text itemAmountText;

    /// <summary>The slot's item is shown in its own colour.</summary>
    public void SetColor()
    {
        itemImage.color = Color.white;
    }

    /// <summary>Shows the item's count.</summary>
    public void UpdateInvSlot()
    {
        itemAmountText.text = item == null ? "" : item.invItemCount.ToString();
    }
}

// Stand-in for the game: one slot of the inventory interface.
using UnityEngine;
using UnityEngine.UI;

public class InvSlot : MonoBehaviour
{
    public InvItem item;
    public Image itemImage;
    public Text itemAmountText;

    /// <summary>Shows the item's count.</summary>
    public void UpdateInvSlot()
    {
        itemAmountText.text = item == null ? "" : item.invItemCount.ToString();
    }
}

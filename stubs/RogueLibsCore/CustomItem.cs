// Working replacement of the RogueLibsCore modding library: a mod's item class, attached to each of the
// game's InvItems of its name, and the interfaces through which the game uses and updates it.
using UnityEngine;

namespace RogueLibsCore
{
    public abstract class CustomItem
    {
        /// <summary>The game's item this one is attached to.</summary>
        public InvItem Item { get; internal set; }

        /// <summary>The agent holding the item, if any.</summary>
        public Agent Owner => Item.agent;

        /// <summary>Runs when the game sets up the item.</summary>
        public abstract void SetupDetails();

        /// <summary>The count text shown in the item's inventory slot.</summary>
        public virtual CustomTooltip GetCountString() => new CustomTooltip(Item.invItemCount);
    }

    /// <summary>Used through the game's item use, in place of the game's own.</summary>
    public interface IItemUsable
    {
        bool UseItem();
    }

    /// <summary>Updated every frame while an agent holds the item.</summary>
    public interface IDoUpdate
    {
        void Update();
    }

    public class CustomTooltip
    {
        public CustomTooltip(object text, Color? color = null)
        {
            Text = text?.ToString();
            Color = color;
        }

        public string Text { get; }
        public Color? Color { get; }
    }
}

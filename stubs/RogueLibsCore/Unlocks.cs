// Working replacement of the RogueLibsCore modding library: unlocks a mod registers, and the builders
// that give them and its items their names, descriptions, sprites and unlocks.
using System.Collections.Generic;

namespace RogueLibsCore
{
    public abstract class UnlockWrapper
    {
        protected UnlockWrapper(string name)
        {
            Name = name;
        }

        public string Name { get; internal set; }
    }

    /// <summary>
    /// This stub keeps only a name and the cancellations and adds nothing to the game's mutator
    /// menu, whereas RogueLibs puts the mutator there.
    /// </summary>
    public class MutatorUnlock : UnlockWrapper
    {
        public MutatorUnlock(string name) : base(name)
        {
        }

        /// <summary>The mutators this one turns off.</summary>
        public List<string> Cancellations { get; } = new List<string>();
    }

    public class ItemUnlock : UnlockWrapper
    {
        public ItemUnlock() : base(null)
        {
        }

        public int UnlockCost { get; set; }
        public bool IsAvailable { get; set; } = true;
        public int CharacterCreationCost { get; set; }
        public int LoadoutCost { get; set; }
    }

    public class UnlockBuilder
    {
        internal UnlockBuilder(UnlockWrapper unlock)
        {
            Unlock = unlock;
        }

        public UnlockWrapper Unlock { get; }

        public UnlockBuilder WithName(CustomNameInfo name)
        {
            RogueLibs.CreateCustomName(Unlock.Name, "Unlock", name);
            return this;
        }

        public UnlockBuilder WithDescription(CustomNameInfo description)
        {
            RogueLibs.CreateCustomName(Unlock.Name, "Description", description);
            return this;
        }
    }

    public class ItemBuilder
    {
        internal ItemBuilder(RogueLibs.ItemEntry entry)
        {
            Entry = entry;
        }

        internal RogueLibs.ItemEntry Entry { get; }

        public ItemBuilder WithName(CustomNameInfo name)
        {
            RogueLibs.CreateCustomName(Entry.Name, "Item", name);
            return this;
        }

        public ItemBuilder WithDescription(CustomNameInfo description)
        {
            RogueLibs.CreateCustomName(Entry.Name, "Description", description);
            return this;
        }

        public ItemBuilder WithSprite(byte[] rawData, float pixelsPerUnit = 64f)
        {
            Entry.Sprite = RogueUtilities.ConvertToSprite(rawData, pixelsPerUnit);
            Entry.Sprite.name = Entry.Name;
            return this;
        }

        public ItemBuilder WithUnlock(ItemUnlock unlock)
        {
            unlock.Name = Entry.Name;
            RogueLibs.Unlocks.Add(unlock);
            return this;
        }
    }
}

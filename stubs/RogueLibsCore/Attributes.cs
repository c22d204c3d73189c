// Working replacement of the RogueLibsCore modding library: the attributes a mod marks its code with.
using System;

namespace RogueLibsCore
{
    /// <summary>Marks a static method that RogueLibs.LoadFromAssembly runs.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RLSetupAttribute : Attribute
    {
    }

    /// <summary>Categories added to each item of the custom item's class when the game sets it up.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ItemCategoriesAttribute : Attribute
    {
        public ItemCategoriesAttribute(params string[] categories)
        {
            Categories = categories;
        }

        public string[] Categories { get; }
    }
}

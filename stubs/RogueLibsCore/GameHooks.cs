// Working replacement of the RogueLibsCore modding library: its Harmony patches on the game, through
// which custom names answer NameDB, custom items attach to the game's items, are used, updated every
// frame and give their slot's count text.
using System.Runtime.CompilerServices;
using HarmonyLib;
using UnityEngine.UI;

namespace RogueLibsCore
{
    internal static class GameHooks
    {
        private static readonly ConditionalWeakTable<InvItem, CustomItem> attached = new ConditionalWeakTable<InvItem, CustomItem>();

        internal static void Apply()
        {
            var harmony = new Harmony("RogueLibsCore");
            harmony.Patch(AccessTools.Method(typeof(NameDB), nameof(NameDB.GetName)), prefix: Hook(nameof(NameDB_GetName)));
            harmony.Patch(AccessTools.Method(typeof(InvItem), nameof(InvItem.SetupDetails)), postfix: Hook(nameof(InvItem_SetupDetails)));
            harmony.Patch(AccessTools.Method(typeof(ItemFunctions), nameof(ItemFunctions.UseItem)), prefix: Hook(nameof(ItemFunctions_UseItem)));
            harmony.Patch(AccessTools.Method(typeof(Agent), nameof(Agent.AgentFixedUpdate)), postfix: Hook(nameof(Agent_AgentFixedUpdate)));
            harmony.Patch(AccessTools.Method(typeof(InvSlot), nameof(InvSlot.UpdateInvSlot)), postfix: Hook(nameof(InvSlot_UpdateInvSlot)));
        }

        private static HarmonyMethod Hook(string name) => new HarmonyMethod(AccessTools.Method(typeof(GameHooks), name));

        internal static CustomItem Find(InvItem item)
        {
            return item != null && attached.TryGetValue(item, out CustomItem custom) ? custom : null;
        }

        private static bool NameDB_GetName(string myName, string type, NameDB __instance, ref string __result)
        {
            if (RogueLibs.TryGetName(myName, type, out CustomNameInfo info))
            {
                // Any language but Russian gets the English text here, whereas RogueLibs keeps
                // texts for more of the game's languages.
                __result = info.In(__instance.language);
                return false;
            }
            return true;
        }

        private static void InvItem_SetupDetails(InvItem __instance)
        {
            if (__instance.invItemName == null || !RogueLibs.Items.TryGetValue(__instance.invItemName, out RogueLibs.ItemEntry entry))
            {
                return;
            }
            attached.Remove(__instance);
            var custom = (CustomItem)System.Activator.CreateInstance(entry.Type);
            custom.Item = __instance;
            attached.Add(__instance, custom);
            foreach (string category in entry.Categories)
            {
                if (!__instance.Categories.Contains(category))
                {
                    __instance.Categories.Add(category);
                }
            }
            custom.SetupDetails();
        }

        private static bool ItemFunctions_UseItem(InvItem item)
        {
            if (Find(item) is IItemUsable usable)
            {
                usable.UseItem();
                return false;
            }
            return true;
        }

        private static void Agent_AgentFixedUpdate(Agent __instance)
        {
            foreach (InvItem item in __instance.agentInvDatabase.InvItemList.ToArray())
            {
                (Find(item) as IDoUpdate)?.Update();
            }
        }

        private static void InvSlot_UpdateInvSlot(InvSlot __instance)
        {
            CustomItem custom = Find(__instance.item);
            if (custom != null)
            {
                CustomTooltip count = custom.GetCountString();
                __instance.itemAmountText.text = count.Text;
                __instance.itemAmountText.color = count.Color ?? UnityEngine.Color.white;
            }
        }
    }
}

// Working replacement of the RogueLibsCore modding library: applies a mod's Harmony patches. The patch
// for Type.Method is the method named "Type_Method" of the patches class, or the one named by the mod.
using System;
using System.Reflection;
using BepInEx;
using HarmonyLib;

namespace RogueLibsCore
{
    public class RoguePatcher
    {
        private readonly Harmony harmony;
        private readonly Type typeWithPatches;

        public RoguePatcher(BaseUnityPlugin plugin, Type typeWithPatches)
        {
            harmony = new Harmony(plugin.GetType().GetCustomAttribute<BepInPlugin>().GUID);
            this.typeWithPatches = typeWithPatches;
        }

        public bool Prefix(Type type, string methodName, Type[] parameterTypes = null) => Patch(type, methodName, type.Name + "_" + methodName, parameterTypes, true);

        public bool Postfix(Type type, string methodName, Type[] parameterTypes = null) => Patch(type, methodName, type.Name + "_" + methodName, parameterTypes, false);

        public bool Postfix(Type type, string methodName, string patchName, Type[] parameterTypes = null) => Patch(type, methodName, patchName, parameterTypes, false);

        private bool Patch(Type type, string methodName, string patchName, Type[] parameterTypes, bool prefix)
        {
            MethodInfo original = AccessTools.Method(type, methodName, parameterTypes);
            MethodInfo patch = AccessTools.Method(typeWithPatches, patchName);
            if (original == null || patch == null)
            {
                Console.WriteLine("RoguePatcher: cannot patch " + type.Name + "." + methodName);
                return false;
            }
            var method = new HarmonyMethod(patch);
            harmony.Patch(original, prefix ? method : null, prefix ? null : method);
            return true;
        }
    }
}

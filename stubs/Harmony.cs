// Stand-in for HarmonyX's CreateAndPatchAll, which Lib.Harmony lacks; Lib.Harmony does the patching.
public class Harmony(string id) : HarmonyLib.Harmony(id)
{
    public static void CreateAndPatchAll(System.Type type) => new Harmony(type.FullName).CreateClassProcessor(type).Patch();
}

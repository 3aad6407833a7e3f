using BepInEx;
using HarmonyLib;
using BepInEx.Configuration;
using System.Collections.Generic;
using UnityEngine;

[BepInPlugin("instant.carnage", "Instant Carnage", "1.1")]
public class Main : BaseUnityPlugin
{
    /// <summary>
    /// This is static so the static prefixes can read it, and it starts true so effects are active
    /// before any key press.
    /// </summary>
    static bool ModEnabled = true;

    public static ConfigEntry<bool> InstantDeath;
    public static ConfigEntry<bool> RemoveLimbs;
    public static ConfigEntry<int> LimbCount;
    public static ConfigEntry<bool> Injury;
    public static ConfigEntry<bool> GodMode;

    void Awake()
    {
        InstantDeath = Config.Bind("General", "InstantDeath", false, "Kill enemy instantly");
        RemoveLimbs = Config.Bind("General", "RemoveLimbs", true, "Enable limb dismemberment");
        LimbCount = Config.Bind("General", "LimbCount", 2, "Number of limbs to remove per hit");
        Injury = Config.Bind("General", "Injury", true, "Apply injury");
        GodMode = Config.Bind("General", "GodMode", false, "Extreme mode: instant kill + all limbs removed");

        // This must follow the Bind calls, because the patched prefixes read each entry's Value.
        Harmony.CreateAndPatchAll(typeof(Main));
        Logger.LogInfo("Instant Carnage Loaded 💀");
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.I))
        {
            ModEnabled = !ModEnabled;
            if (ModEnabled)
            {
                Logger.LogInfo("Carnage Mode: ON 💀");
                ShowMessage("CARNAGE MODE: ON 💀");
            }
            else
            {
                Logger.LogInfo("Carnage Mode: OFF");
                ShowMessage("CARNAGE MODE: OFF");
            }
        }

        // OnGUI draws only while this stays positive. The timer may end slightly below zero, which
        // is harmless.
        if (messageTimer > 0f)
        {
            messageTimer -= Time.deltaTime;
        }
    }

    private string displayMessage = "";
    private float messageTimer = 0f;

    private void ShowMessage(string msg)
    {
        displayMessage = msg;
        messageTimer = 2.5f;
    }

    void OnGUI()
    {
        if (messageTimer > 0f)
        {
            GUIStyle style = new GUIStyle(GUI.skin.label);
            style.fontSize = 24;
            style.normal.textColor = Color.red;
            style.alignment = TextAnchor.UpperCenter;

            // The 400-wide box is centred by subtracting half its width, so a 1920-pixel screen
            // gives x = 760.
            GUI.Label(new Rect(Screen.width / 2 - 200, 50, 400, 40), displayMessage, style);
        }
    }

    [HarmonyPatch(typeof(DFOGOCNBECG), "DIIMPIPKAFK")]
    [HarmonyPrefix]
    static void NormalHit(DFOGOCNBECG __instance, DFOGOCNBECG ELPIOHCPOIJ)
    {
        // The prefix returns void, so returning early still lets the original method run
        // unchanged.
        if (__instance.EMDMDLNJFKP.id != Characters.star) return;
        DFOGOCNBECG target = ELPIOHCPOIJ;
        // The object cast compares references directly and skips any user-defined == operator.
        if ((object)target == null) return;

        ApplyEffects(target);
    }

    [HarmonyPatch(typeof(DFOGOCNBECG), "LKGOPCPNDNK")]
    [HarmonyPrefix]
    static void ExtraHit(DFOGOCNBECG __instance, DFOGOCNBECG __0)
    {
        if (__instance.EMDMDLNJFKP.id != Characters.star) return;
        DFOGOCNBECG target = __0;
        if ((object)target == null) return;

        ApplyEffects(target);
    }

    static void ApplyEffects(DFOGOCNBECG target)
    {
        if (!ModEnabled) return;

        // This branch ignores InstantDeath, RemoveLimbs, LimbCount and Injury, and it passes all
        // thirteen indices from 3 to 15.
        if (GodMode.Value)
        {
            target.HLGALFAGDGC = 0f;
            for (int i = 3; i <= 15; i++)
            {
                target.CMOPOKMFJMG(i, 999999f, 1f);
            }
            target.DMEDPMIPBAO = 1;
        }
        else
        {
            target.OKPAGLBJIOH = float.MaxValue;

            if (InstantDeath.Value)
            {
                target.HLGALFAGDGC = 0f;
            }

            if (RemoveLimbs.Value)
            {
                List<int> availableParts = new List<int>();
                for (int i = 3; i <= 15; i++)
                {
                    availableParts.Add(i);
                }

                // The count is clamped to the 13 indices, so a LimbCount of 20 removes 13. Zero or
                // a negative value removes none.
                for (int i = 0, limbs = Mathf.Min(LimbCount.Value, availableParts.Count); i < limbs; i++)
                {
                    int randomIndex = Random.Range(0, availableParts.Count);
                    int partToRemove = availableParts[randomIndex];
                    target.CMOPOKMFJMG(partToRemove, 999999f, 1f);
                    // Removing each picked index keeps any part from being chosen twice.
                    availableParts.RemoveAt(randomIndex);
                }
            }

            if (Injury.Value)
            {
                // The integer overload of Random.Range excludes its maximum, so this yields a
                // value from 1 to 29.
                target.PGJEOKAEPCL = Random.Range(1, 30);
                // This only raises injuryTime to 2 and never lowers a larger value.
                if (target.EMDMDLNJFKP.injuryTime < 2)
                {
                    target.EMDMDLNJFKP.injuryTime = 2;
                }
            }

            target.DMEDPMIPBAO = 1;
        }
    }
}

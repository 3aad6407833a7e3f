/*
 * These tests drive the plug-in through one Main and one star character (id 7) shared by every
 * test, with Awake sent once before any test and Characters.star pointing at that id. Each test
 * calls the game's hit methods on fresh targets and checks the effects left on them, or sends
 * Update and OnGUI and checks what gets printed. Settings live in static config entries that every
 * test sees, so a test that changes one sets it back before asserting.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainTests
{
    static readonly Main plugin = new();
    static readonly DFOGOCNBECG star = new() { EMDMDLNJFKP = { id = 7 } };

    static MainTests()
    {
        plugin.SendMessage("Awake");
        Characters.star = 7;
    }

    /// <summary>
    /// Sends each message in order while Console.Out is swapped for a StringWriter, so the result
    /// is everything the plug-in logged or drew in that frame; the real stdout is put back before
    /// returning.
    /// </summary>
    static string Frame(params string[] methods)
    {
        TextWriter stdout = Console.Out;
        StringWriter output = new();
        Console.SetOut(output);
        foreach (string method in methods) plugin.SendMessage(method);
        Console.SetOut(stdout);
        return output.ToString();
    }

    [Fact]
    public void StarHitsApplyCarnage()
    {
        DFOGOCNBECG normal = new(), extra = new(), injured = new() { EMDMDLNJFKP = { injuryTime = 5 } }, untouched = new();
        star.DIIMPIPKAFK(normal);
        star.LKGOPCPNDNK(extra);
        star.DIIMPIPKAFK(injured);
        new DFOGOCNBECG().DIIMPIPKAFK(untouched);
        foreach (DFOGOCNBECG target in new[] { normal, extra })
        {
            // With default settings a star hit removes two different parts between 3 and 15,
            // leaves health at 100 and sets injuryTime to 2.
            Assert.Equal((2, 2, float.MaxValue, 1, 2, 100f), (target.lostParts.Count, target.lostParts.Distinct().Count(p => p is >= 3 and <= 15),
                target.OKPAGLBJIOH, target.DMEDPMIPBAO, target.EMDMDLNJFKP.injuryTime, target.HLGALFAGDGC));
            Assert.InRange(target.PGJEOKAEPCL, 1, 29);
        }
        // A target already injured keeps its injuryTime of 5, and a hit from a character that is
        // not the star changes nothing.
        Assert.Equal((5, 0), (injured.EMDMDLNJFKP.injuryTime, untouched.DMEDPMIPBAO));
    }

    [Fact]
    public void SettingsChooseEffects()
    {
        Main.InstantDeath.Value = true;
        Main.Injury.Value = Main.RemoveLimbs.Value = false;
        DFOGOCNBECG target = new();
        star.DIIMPIPKAFK(target);
        // Settings are restored before asserting, so a failed assert cannot leave them changed for
        // other tests.
        Main.InstantDeath.Value = false;
        Main.Injury.Value = Main.RemoveLimbs.Value = true;
        Assert.Equal((0f, 0, 0, 0), (target.HLGALFAGDGC, target.PGJEOKAEPCL, target.EMDMDLNJFKP.injuryTime, target.lostParts.Count));
        // A LimbCount of 13 takes every part from 3 to 15, 0 takes none, and 2 restores the count
        // the first test expects.
        Main.LimbCount.Value = 13;
        DFOGOCNBECG all = new(), none = new();
        star.DIIMPIPKAFK(all);
        Main.LimbCount.Value = 0;
        star.DIIMPIPKAFK(none);
        Main.LimbCount.Value = 2;
        Assert.Equal((13, 0), (all.lostParts.Distinct().Count(), none.lostParts.Count));
    }

    [Fact]
    public void GodModeKillsAndTakesAllParts()
    {
        Main.GodMode.Value = true;
        DFOGOCNBECG target = new();
        star.LKGOPCPNDNK(target);
        Main.GodMode.Value = false;
        Assert.Equal(0f, target.HLGALFAGDGC);
        Assert.Equal(Enumerable.Range(3, 13), target.lostParts);
    }

    [Fact]
    public void HotkeyTogglesCarnageWithNotice()
    {
        Time.deltaTime = 1;
        DFOGOCNBECG target = new();
        Input.keysDown.Add(KeyCode.I);
        Assert.Equal("[Info   :Instant Carnage] Carnage Mode: OFF\n[GUI x=760 y=50] CARNAGE MODE: OFF\n", Frame("Update", "OnGUI"));
        star.DIIMPIPKAFK(target);
        // With carnage off, a star hit removes no parts.
        Assert.Empty(target.lostParts);
        Frame("Update");
        Input.keysDown.Clear();
        // After a second press turns carnage back on and the key is released, two more one-second
        // frames print neither a log line nor a notice.
        Assert.Empty(Frame("Update", "Update", "OnGUI"));
        star.DIIMPIPKAFK(target);
        Assert.NotEmpty(target.lostParts);
    }
}

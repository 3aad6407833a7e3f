// Stand-in for the Unity engine: only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    /// <summary>
    /// Unity searches every component and only reports a missing method; this stub looks at this
    /// object's non-public methods and throws.
    /// </summary>
    public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
}

public enum KeyCode { I }

public enum TextAnchor { UpperCenter }

public static class Input
{
    public static HashSet<KeyCode> keysDown = new();
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public static class Time { public static float deltaTime; }

/// <summary>
/// Fixed here, whereas Unity reports the real screen width.
/// </summary>
public static class Screen { public static int width = 1920; }

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Mathf
{
    public static int Min(int a, int b) => Math.Min(a, b);
}

public struct Color { public static Color red; }

public record struct Rect(float x, float y, float width, float height);

public class GUIStyleState { public Color textColor; }

public class GUIStyle
{
    public int fontSize;
    public TextAnchor alignment;
    public GUIStyleState normal = new();

    public GUIStyle() { }
    public GUIStyle(GUIStyle other) => (fontSize, alignment, normal.textColor) = (other.fontSize, other.alignment, other.normal.textColor);
}

public class GUISkin { public GUIStyle label = new(); }

public static class GUI
{
    public static GUISkin skin = new();
    public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine($"[GUI x={position.x} y={position.y}] {text}");
}

// Stand-ins for Unity, BepInEx and the game; Game.Main plays the host.
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx.Configuration;
using UnityEngine;

namespace UnityEngine
{
    public enum KeyCode { None, F7 }
    public struct Color(float r, float g, float b)
    {
        public float r = r, g = g, b = b;
    }

    public class Object
    {
        /// <summary>
        /// Removes the component at once, whereas Unity's Destroy takes effect at the end of the
        /// frame.
        /// </summary>
        public static void Destroy(Component component) { component?.gameObject.Components.Remove(component); }
    }
    public class Component { public GameObject gameObject; }
    public class MonoBehaviour : Component { }

    public class GameObject
    {
        internal List<Component> Components = new();
        public GameObject(string name) { }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            Components.Add(component);
            return component;
        }

        public void SendMessage(string method)
        {
            foreach (Component component in Components.ToArray())
                component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public static class GUI { public static Color color; }
    public static class GUILayout
    {
        internal static List<string> Drawn = new();
        internal static string Clicked;
        public static bool Button(string text) { Drawn.Add(text); return text == Clicked; }
        public static void Label(string text) { Drawn.Add(text); }
    }
    namespace UI { }
    namespace EventSystems { }
}

namespace TMPro { }

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public static class Paths { public static string ConfigPath = "BepInEx/config"; }
    public class BaseUnityPlugin : MonoBehaviour { public ConfigFile Config = new(); }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        /// <summary>
        /// Ignores section, key and description and reads no file, unlike BepInEx.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) { return new() { Value = defaultValue }; }
    }
    public class ConfigEntry<T> { public T Value; }
    public struct KeyboardShortcut(KeyCode key)
    {
        internal static KeyCode Pressed;
        public bool IsDown() { return key == Pressed; }
    }
}

public class Minimap : MonoBehaviour
{
    public enum MapMode { None, Small, Large }
    public class PinData { public string m_name; }
    public static Minimap instance;
    public MapMode m_mode;
    public List<PinData> m_pins = new();
    public void SetMapMode(MapMode mode) { m_mode = mode; }
}

public static class Game
{
    public static void Main(string[] pins)
    {
        GameObject world = new("World");
        Minimap map = Minimap.instance = world.AddComponent<Minimap>();
        foreach (string name in pins)
            map.m_pins.Add(new() { m_name = name });
        world.AddComponent<WelleRo.PinManagerPlugin>();
        world.SendMessage("Awake");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            GUILayout.Clicked = Enum.TryParse(line, out KeyboardShortcut.Pressed) ? null : line;
            GUILayout.Drawn.Clear();
            world.SendMessage("Update");
            world.SendMessage("OnGUI");
            Console.WriteLine(map.m_mode + ": " + string.Join(" | ", GUILayout.Drawn));
        }
        world.SendMessage("OnDestroy");
    }
}

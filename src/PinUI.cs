/*
 * Shows the map's pin names as a GUI list over the large map. Tick lazily adds a Drawer component
 * to the plugin's object. It closes the list once the map leaves large mode, and on the open key
 * it forces large mode and toggles the list. The Drawer's Pins button toggles the same static
 * flag. Destroy removes the Drawer, so a later Tick adds a new one.
 */
using UnityEngine;

namespace WelleRo
{
    internal static class PinUI
    {
        private static Drawer drawer;
        private static bool open;
        private static Color color;

        internal static void Tick()
        {
            Minimap map = Minimap.instance;
            if (map == null)
                return;
            drawer ??= PinManagerPlugin.Instance.gameObject.AddComponent<Drawer>();
            if (open && map.m_mode != Minimap.MapMode.Large)
                Toggle();
            if (PinManagerPlugin.OpenKey.Value.IsDown())
            {
                if (map.m_mode != Minimap.MapMode.Large)
                    map.SetMapMode(Minimap.MapMode.Large);
                Toggle();
            }
        }

        internal static void Destroy()
        {
            Object.Destroy(drawer);
            drawer = null;
            open = false;
        }

        private static void Toggle()
        {
            open = !open;
            // Each toggle, opening or closing, rereads the theme color from disk, with white as
            // the fallback.
            color = SelsavikTheme.GetColor("Text", new Color(1, 1, 1));
        }

        private class Drawer : MonoBehaviour
        {
            void OnGUI()
            {
                if (Minimap.instance?.m_mode != Minimap.MapMode.Large)
                    return;
                GUI.color = color;
                if (PinManagerPlugin.ShowButton.Value && GUILayout.Button("Pins"))
                    Toggle();
                if (open)
                    foreach (Minimap.PinData pin in Minimap.instance.m_pins)
                        GUILayout.Label(pin.m_name);
            }
        }
    }
}

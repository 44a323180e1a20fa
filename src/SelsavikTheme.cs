/*
 * Reads theme colors from an INI-style file in the BepInEx config folder. Init must run first,
 * because GetColor calls the stored useShared delegate to choose between the shared file and one
 * named by the id.
 */
using System;
using System.IO;
using System.Linq;
using BepInEx;
using UnityEngine;

namespace WelleRo
{
    internal static class SelsavikTheme
    {
        private static string id;
        private static Func<bool> useShared;

        internal static void Init(string id, Func<bool> useShared)
        {
            SelsavikTheme.id = id;
            SelsavikTheme.useShared = useShared;
        }

        internal static Color GetColor(string key, Color fallback)
        {
            string path = Path.Combine(Paths.ConfigPath, useShared() ? "selsavik.theme.ini" : "selsavik.theme." + id + ".ini");
            string line = File.Exists(path) ? File.ReadLines(path).FirstOrDefault(l => l.StartsWith(key + "=")) : null;
            if (line == null)
                return fallback;
            // The text after "key=" is read as hex, so "Text=FF0000" gives bytes 255, 0, 0 and
            // thus r = 1.
            byte[] rgb = Convert.FromHexString(line[(key.Length + 1)..]);
            return new Color(rgb[0] / 255f, rgb[1] / 255f, rgb[2] / 255f);
        }
    }
}

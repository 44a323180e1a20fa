/*
 * Drives Game.Main with scripted console lines and checks the printed map mode and drawn GUI text,
 * then checks which theme file GetColor reads.
 */
using System;
using System.IO;
using BepInEx;
using WelleRo;
using Xunit;

public class PinManagerTests
{
    private static string Run(string input, params string[] pins)
    {
        StringWriter output = new();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Game.Main(pins);
        return output.ToString();
    }

    [Fact]
    public void HotkeyButtonAndList()
    {
        // None presses nothing, F7 opens the large map and the list, F7 again hides the list, and
        // Pins, which is not a key name, clicks the button and reopens the list.
        Assert.Equal("None: \nLarge: Pins | Home | Mine\nLarge: Pins\nLarge: Pins | Home | Mine\n",
            Run("None\nF7\nF7\nPins\n", "Home", "Mine"));
    }

    [Fact]
    public void ThemeFollowsSetting()
    {
        string folder = Paths.ConfigPath = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(folder + "/selsavik.theme.ini", "Text=FF0000");
        File.WriteAllText(folder + "/selsavik.theme.pins.ini", "Text=00FF00");
        Run("");
        Assert.Equal(1, SelsavikTheme.GetColor("Text", default).r);
        PinManagerPlugin.SyncTheme.Value = false;
        Assert.Equal(1, SelsavikTheme.GetColor("Text", default).g);
        Assert.Equal(1, SelsavikTheme.GetColor("Pins", new(1, 1, 1)).b);
    }
}

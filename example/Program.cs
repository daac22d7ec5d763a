// The start: does a Unity scene's part and the engine loop's (see README).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // The first argument turns ads on only when it is exactly "ads"; the remaining arguments
        // are passed on below.
        var game = new GameManager { EnableAds = args[0] == "ads" };
        GameObject panel2 = new();
        Button left = new(), right = new();
        Text text = new();
        // Sets GameManager's non-public fields by reflection, as a scene would. The remaining
        // arguments fill _infoText, and the ad delay range is 5 to 10. The locals are kept so the
        // loop can read panel and button state.
        foreach (var (field, value) in new (string, object)[] { ("_panel1", new GameObject()), ("_panel2", panel2),
            ("_buttonsPanel", new GameObject()), ("_leftButton", left), ("_rightButton", right), ("_guideText", text),
            ("_infoText", args[1..]), ("_adsDelayRange", new Vector2 { x = 5, y = 10 }) })
        {
            typeof(GameManager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, value);
        }

        MonoBehaviour[] scripts = { game, new StartAppBackPlugin() };
        foreach (var script in scripts) script.SendMessage("Start");
        // Reading stops once Application.Quit has been called or the input runs out.
        for (string tap; !Application.quitCalled && (tap = Console.ReadLine()) != null;)
        {
            // Escape counts as released only during the frame of a "back" tap.
            Input.keyUp = tap == "back" ? KeyCode.Escape : null;
            // A tap acts only when the UI allows it, and a number advances every script's
            // coroutine clock by that many seconds.
            if (tap == "start" && !panel2.activeSelf) game.OnStart();
            else if (tap == "left" && left.interactable) game.NextPage(-1);
            else if (tap == "right" && right.interactable) game.NextPage(1);
            else if (float.TryParse(tap, out var seconds)) foreach (var script in scripts) script.PassTime(seconds);
            // Each tap then runs one frame, Update before OnGUI, on both scripts.
            foreach (var message in new[] { "Update", "OnGUI" }) foreach (var script in scripts) script.SendMessage(message);
            Console.WriteLine(panel2.activeSelf ? $"page {game.PageNumber + 1}: {text.text}" : "start panel");
        }
    }
}

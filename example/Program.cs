// The start. It plays the Unity engine's part for the game's scripts and no more: one game object
// with the components, one frame per line of standard input, then the end of the game as Unity
// ends it. A whole number sets the level reached, "Escape" presses Escape in that frame, "Quit"
// clicks the quit button; any other line is a frame with no input.
using System;
using System.IO;
using UnityEngine;

public static class Program {
    public static void Main() {
        Run(Console.In);
    }

    public static void Run(TextReader input) {
        Application.quitRequested = false;
        GameObject game = new GameObject();
        game.AddComponent<SteamManager>();
        SteamAchievements achievements = game.AddComponent<SteamAchievements>();
        game.AddComponent<Logger>();
        game.AddComponent<QuitScript>();
        Exit_Game exitGame = game.AddComponent<Exit_Game>();

        string line;
        while (!Application.quitRequested && (line = input.ReadLine()) != null) {
            line = line.Trim();
            if (int.TryParse(line, out int level))
                achievements.level = level;
            Input.SetKeyDownThisFrame(line == "Escape" ? KeyCode.Escape : KeyCode.None);
            if (line == "Quit")
                exitGame._Quit();
            game.SendMessage("Update");
            game.SendMessage("OnGUI");
        }

        // In a built player the game's own OnApplicationQuit ends the process here.
        game.SendMessage("OnApplicationQuit");
        game.SendMessage("OnDisable");
        game.SendMessage("OnDestroy");
    }
}

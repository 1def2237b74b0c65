using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Steamworks;
using UnityEngine;
using Xunit;

// The jobs of shared/PROJECT.md, run through the game's scripts as example/Program.cs joins them.
// Tests in one class run one after another, as the engine's and Steam's state is static.
public class GameTests {
    public GameTests() {
        // In a built player the game's OnApplicationQuit would kill the test host.
        Application.isEditor = true;
    }

    private static string[] Output(Action run) {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            run();
        } finally {
            Console.SetOut(console);
        }
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Theory]
    [InlineData("Quit")]   // the quit button's OnClick
    [InlineData("Escape")]
    public void QuitButtonAndEscapeQuitOnTheirFrame(string input) {
        StringReader frames = new StringReader("\n" + input + "\nnot played\n");

        Program.Run(frames);

        Assert.Equal("not played", frames.ReadLine());
    }

    [Fact]
    public void LoggerDrawsTheFiveNewestMessagesInTheBottomStripWhileEnabled() {
        GameObject game = new GameObject();
        game.AddComponent<Logger>();
        for (int i = 1; i <= 6; i++)
            UnityEngine.Debug.Log("message " + i);
        game.SendMessage("OnDisable");
        UnityEngine.Debug.Log("message 7");

        string[] drawn = Output(() => game.SendMessage("OnGUI"));

        Assert.Equal("[area x=0 y=940 width=1920 height=140]", drawn.First());
        Assert.Equal("[end area]", drawn.Last());
        string[] labels = drawn[1..^1];
        Assert.Equal(new[] { "message 2", "message 3", "message 4", "message 5", "message 6" },
            labels.Select(label => Regex.Match(label, @"^  (\d[\d.E+-]*) - (.*)$").Groups[2].Value));
    }

    // The labels of the first and of the last strip drawn; the Logger's queue is shared by all games.
    private static (string[] first, string[] last) Strips(string input) {
        string[] drawn = Output(() => Program.Run(new StringReader(input)));
        int lastArea = Array.LastIndexOf(drawn, drawn[0]);
        return (drawn[1..Array.IndexOf(drawn, "[end area]")], drawn[(lastArea + 1)..^1]);
    }

    [Fact]
    public void ReachedLevelUnlocksItsAchievementOnceAndSteamsAnswerIsLogged() {
        (string[] first, string[] last) = Strips("7\n\n\n\n");

        // Just one new entry: not again on later frames, and nothing for levels 1 to 6.
        string logged = Assert.Single(last.Except(first));
        Assert.EndsWith(" - Achievement 'level_7' unlocked!", logged);
    }

    [Fact]
    public void SteamsAnswerForAnotherGameIsIgnoredAndProgressIsLogged() {
        GameObject game = new GameObject();
        game.AddComponent<SteamManager>();
        game.AddComponent<SteamAchievements>();
        game.AddComponent<Logger>();
        ulong thisGame = (ulong)new CGameID(SteamUtils.GetAppID());
        string[] before = Output(() => game.SendMessage("OnGUI"));

        SteamAPI.Queue(new UserAchievementStored_t { m_nGameID = thisGame + 1, m_rgchAchievementName = "level_1" });
        SteamAPI.Queue(new UserAchievementStored_t {
            m_nGameID = thisGame, m_rgchAchievementName = "level_9", m_nCurProgress = 3, m_nMaxProgress = 10 });
        game.SendMessage("Update");
        string[] after = Output(() => game.SendMessage("OnGUI"));
        game.SendMessage("OnDisable");
        game.SendMessage("OnDestroy");

        string logged = Assert.Single(after.Except(before));
        Assert.EndsWith(" - Achievement 'level_9' progress callback, (3,10)", logged);
    }

    [Fact]
    public void NothingIsSentForOtherLevelsOrWithoutSteam() {
        (string[] first, string[] last) = Strips("0\n\n101\n\n\n");
        Assert.Equal(first, last);

        // No SteamManager: the stand-in, like Steam, throws on any call before Init.
        GameObject game = new GameObject();
        game.AddComponent<SteamAchievements>().level = 7;
        game.SendMessage("Update");
    }

    [Fact]
    public void QuitKillsThePlayerButNotTheEditor() {
        Program.Run(new StringReader("Escape\n"));   // in the editor: the test host lives on

        ProcessStartInfo player = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll")) {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using Process process = Process.Start(player);
        process.StandardInput.Write("Escape\n\n");
        process.StandardInput.Close();
        process.StandardOutput.ReadToEnd();
        process.WaitForExit();

        Assert.Equal(137, process.ExitCode);
    }
}

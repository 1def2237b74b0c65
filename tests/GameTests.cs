using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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

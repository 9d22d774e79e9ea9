/*
 * Runs the Update assembly's Program.Main by reflection inside a chosen folder and counts the
 * windows it opens, closing each once the message loop goes idle. The tests expect each file URI
 * listed in Update.xml to land in that folder, with one window per file, and expect one window
 * when the list is missing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ProgramTest
{
    static int RunMainIn(string target)
    {
        var program = typeof(Update.Update).Assembly.GetType("Update.Program");
        Directory.SetCurrentDirectory(target);
        int shown = 0;
        // Each idle tick closes the first open form and counts it, so a window blocking Main ends
        // and shown equals the windows seen.
        EventHandler close = (s, e) => { if (Application.OpenForms.Count > 0) { shown++; Application.OpenForms[0].Close(); } };
        Application.Idle += close;
        // The finally removes the handler even when Main throws, so it cannot close forms in later
        // tests.
        try { program.GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new string[0] }); }
        finally { Application.Idle -= close; }
        return shown;
    }

    [Fact]
    public void MainDownloadsEachListedFileAndShowsUpdateAfterEach()
    {
        var target = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        // RoadURL's server folder; under Mono a drive-letter path lies beneath the current folder
        var server = Directory.CreateDirectory(Path.Combine(target, "G:/내 드라이브/C#/Server")).FullName;
        File.WriteAllText(Path.Combine(server, "one.txt"), "first");
        File.WriteAllText(Path.Combine(server, "two.txt"), "second");
        File.WriteAllLines(Path.Combine(server, "Update.xml"), new[] {
            new Uri(Path.Combine(server, "one.txt")).AbsoluteUri, new Uri(Path.Combine(server, "two.txt")).AbsoluteUri });

        Assert.Equal(2, RunMainIn(target));
        Assert.Equal("first", File.ReadAllText(Path.Combine(target, "one.txt")));
        Assert.Equal("second", File.ReadAllText(Path.Combine(target, "two.txt")));
    }

    [Fact]
    public void MainShowsAMessageWhenTheListIsMissing()
    {
        Assert.Equal(1, RunMainIn(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName));
    }
}

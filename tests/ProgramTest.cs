using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ProgramTest
{
    [Fact]
    public void MainDownloadsEachListedFileAndShowsUpdateAfterEach()
    {
        var server = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        var target = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        File.WriteAllText(Path.Combine(server, "one.txt"), "first");
        File.WriteAllText(Path.Combine(server, "two.txt"), "second");
        File.WriteAllLines(Path.Combine(server, "Update.xml"), new[] {
            new Uri(Path.Combine(server, "one.txt")).AbsoluteUri, new Uri(Path.Combine(server, "two.txt")).AbsoluteUri });

        var program = typeof(Update.Update).Assembly.GetType("Update.Program");
        ((patch.RoadURL)program.GetField("RoadURL").GetValue(null)).SetId(server);
        Directory.SetCurrentDirectory(target);
        int shown = 0;
        EventHandler close = (s, e) => { if (Application.OpenForms.Count > 0) { shown++; Application.OpenForms[0].Close(); } };
        Application.Idle += close;
        try { program.GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new string[0] }); }
        finally { Application.Idle -= close; }

        Assert.Equal("first", File.ReadAllText(Path.Combine(target, "one.txt")));
        Assert.Equal("second", File.ReadAllText(Path.Combine(target, "two.txt")));
        Assert.Equal(2, shown);
    }
}

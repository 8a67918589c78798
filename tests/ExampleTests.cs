/*
 * Runs Example.exe under mono with a model path and a second word, the batch start, and checks
 * that the .nrb file is written while Fempro never starts.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Example.exe, SpaceClaim's part, started as a process: the batch transfer through its real start.
public class ExampleTests
{
    [Fact]
    public void BatchStartWritesTheFileAndStartsNoFempro()
    {
        string sModel = Models.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assembly.model")));
        // With two arguments Program skips Document.Open, and the add-in sees a three-entry
        // command line.
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + "\" \"" + sModel + "\" true")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        using (Process process = Process.Start(start))
        {
            string sOutput = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            Assert.Equal(0, process.ExitCode);
            Assert.DoesNotContain("Fempro", sOutput);
        }
        Assert.Equal(220, File.ReadAllLines(Path.ChangeExtension(sModel, ".nrb")).Length);
    }
}

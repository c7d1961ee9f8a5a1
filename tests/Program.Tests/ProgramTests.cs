/*
 * Tests run the built program as a child process. Each test feeds a script to its standard input,
 * then checks the exit code, the captured output and the preview.txt left in that run's own temp
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
    // Runs the built program as a user does, in a fresh folder, with stubs/ first on PATH.
    static (int code, string output, string dir) Run(string input)
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var bin = AppContext.BaseDirectory;
        var start = new ProcessStartInfo("dotnet", Path.Combine(bin, "Program.dll"))
        {
            WorkingDirectory = dir,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        // The stubs folder sits five levels above the build output; the ':' separator assumes a
        // Unix-style PATH.
        var stubs = Path.GetFullPath(Path.Combine(bin, "../../../../../stubs"));
        start.Environment["PATH"] = stubs + ":" + Environment.GetEnvironmentVariable("PATH");
        using var p = Process.Start(start)!;
        p.StandardInput.Write(input);
        // Closing input marks the end of the script, so the program sees end-of-input instead of
        // waiting for more lines.
        p.StandardInput.Close();
        // Output is read fully before WaitForExit, so a full pipe cannot stall the child.
        var output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return (p.ExitCode, output, dir);
    }

    [Fact]
    public void QuitExitsWithoutPreview()
    {
        var (code, _, dir) = Run("quit\n");
        Assert.Equal(0, code);
        Assert.False(File.Exists(Path.Combine(dir, "preview.txt")));
    }

    [Fact]
    public void OtherInputRedrawsTitle()
    {
        var (code, output, _) = Run("\nhello\nquit\n");
        Assert.Equal(0, code);
        // Three titles are expected: the first one, plus one redraw each for the empty line and
        // "hello".
        Assert.Equal(3, output.Split("Type 'create' to make a variable").Length - 1);
    }

    [Fact]
    public void CreateWritesAndOpensPreview()
    {
        var (code, output, dir) = Run("create\nint\nage\n5\n");
        Assert.Equal(0, code);
        Assert.Equal("int age = 5;\n", File.ReadAllText(Path.Combine(dir, "preview.txt")));
        Assert.EndsWith("For a bool, put true or false.\nYour variable is int age = .\nint age = 5;\n", output);
    }

    [Fact]
    public void UnknownTypeIsLeftOut()
    {
        var (_, _, dir) = Run("create\nfloat\nx\n1.5\n");
        // Here "float" drops out of the line, leaving a leading space before the name.
        Assert.Equal(" x = 1.5;\n", File.ReadAllText(Path.Combine(dir, "preview.txt")));
    }
}

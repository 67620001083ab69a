/*
 * Starts the sample programs under mono from their part folders, feeds them input and collects
 * what they print, for the console, server and window tests. The assembly attribute runs all tests
 * one after another. This matters because the tests share fixed ports (13000, 8017) and files in
 * the part folders, and the window tests change the process-wide current directory.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each program the way the README does: mono bin/NNN_Name.exe in its part folder.
public static class Programs
{
    /// <summary>
    /// Dir and Exe build on this folder, two levels above the test assembly's base directory, and
    /// so does the servers' working directory, so moving the test output deeper breaks every path.
    /// </summary>
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));

    public static string Dir(string name)
    {
        // Only the first three characters pick the folder, so "025_AutoFlushDemo" and "025" both
        // give Root/025_part. A name shorter than three characters throws from Substring.
        return Path.Combine(Root, name.Substring(0, 3) + "_part");
    }

    public static string Exe(string name)
    {
        // For example, "032_Hallo" gives Root/032_part/bin/032_Hallo.exe.
        return Path.Combine(Dir(name), "bin", name + ".exe");
    }

    public static Process Start(string name, string args = "", params string[] environment)
    {
        // Only the exe path is quoted, so spaces in Root survive. The arguments are appended as
        // they are, so a caller must quote them itself. The working directory is the part folder,
        // so files a program writes by a relative name land where the tests read them back through
        // Dir.
        var info = new ProcessStartInfo("mono", "\"" + Exe(name) + "\" " + args) {
            WorkingDirectory = Dir(name), UseShellExecute = false,
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            StandardOutputEncoding = Encoding.UTF8, StandardErrorEncoding = Encoding.UTF8 };
        // LANG is set before the caller's settings, so a "LANG=..." among them replaces it.
        info.EnvironmentVariables["LANG"] = "C.UTF-8";
        foreach (string setting in environment) {
            int equals = setting.IndexOf('=');
            info.EnvironmentVariables[setting.Substring(0, equals)] = setting.Substring(equals + 1);
        }
        return Process.Start(info);
    }

    // Feeds the input, closes standard input and returns standard output and standard error.
    public static string Run(string name, string input, string args = "", params string[] environment)
    {
        using (Process p = Start(name, args, environment)) {
            // The input goes to the base stream as UTF-8 bytes, bypassing the writer's own
            // encoding, so "Jürgen" reaches the program as UTF-8.
            byte[] bytes = Encoding.UTF8.GetBytes(input);
            p.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
            // Closing standard input gives the program end of file, so a program that reads more
            // lines than were given gets null instead of waiting forever.
            p.StandardInput.Close();
            // Standard error is drained in the background while standard output is read to its
            // end. Reading the two one after another could stall if the program filled the error
            // pipe while the test still waited on output.
            var error = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(60000), name + " did not end");
            // Standard error comes after all of standard output rather than interleaved, which is
            // why patterns such as the 013_NullRefExcept one find the exception text after the
            // program's own lines.
            return output + error.Result;
        }
    }
}

public class ConsoleTests
{
    [Theory]
    [InlineData("005_DuaLog", "\n", "", @"^NaN\n$")]
    [InlineData("006_CBit", "A\n\n", "", @"^Zeichen: Unicode: 0000000001000001$")]
    [InlineData("007_BinWrtRd", "\n", "", "^4711\n3.1415926\nNicht übel\n$")]
    [InlineData("008_Prog", "\n", "", "^MyClass ist obsolet\nBenutzen Sie bitte MyNewClass\n$")]
    [InlineData("012_PerZuf", "\n", "Hans Meier", @"^Hallo Hans Meier,\n\nvertrauen Sie der Zahl ([1-9]|[1-9]\d|100)!")]
    [InlineData("012_PerZuf", "", "Hans", "^\aBitte Vor- und Zunamen angeben.\n$")]
    [InlineData("013_NullRefExcept", "", "", "Unhandled Exception:\nSystem.NullReferenceException")]
    [InlineData("014_Exp", "1\n\n", "", @"^Argument: exp\(1\) = 2.71828182845905\n")]
    [InlineData("015_Prog", "\n", "", @"SomeClass\n i= \d System.ObsoleteAttribute\n i= \d MyAttribute \(Level = 13\)\n|SomeClass\n i= \d MyAttribute \(Level = 13\)\n i= \d System.ObsoleteAttribute\n")]
    [InlineData("024_DM2EuroS", "100\n1.948\n0\n", "", @": 51 Euro und 13 Cent\n\n.*: 1 Euro und 0 Cent\n\n[^\n]*: $")]
    [InlineData("025_AutoFlushDemo", "\n", "", @"^Zeit: [\d.]+ Millisek\.\n$")]
    [InlineData("027_Prog", "\n\n", "", "^Hallo-Methode des Vaters\nHallo-Methode des Sohnes\n.*: \nHallo-Methode des Sohnes\n$")]
    [InlineData("027_Prog", "v\n\n", "", ": \nHallo-Methode des Vaters\n$")]
    [InlineData("028_DuaLog", "\n", "", "^\nUnhandled Exception:\nSystem.ArgumentOutOfRangeException: Log2-Argument must be GT 0")]
    [InlineData("030_Prog", "\n", "", "^Zeit für String-Manipulation:\t\t[\\d.]+\nZeit für StringBuilder-Manipulation:\t[\\d.]+\n$")]
    [InlineData("031_Prog", "5\n\n", "", "^Argument: Fakultät: 120\n")]
    [InlineData("031_Prog", "0\n\n", "", "^Argument: \nBeenden mit Enter\n$")]
    [InlineData("032_Hallo", "\n", "", "^Hallo Allerseits!\n$")]
    [InlineData("032_Prog", "\n", "", "^8\n$")]
    [InlineData("036_ArrayListDemo", "Kurz\nund gut\n\n", "", "(: ){3}\nIhre Anmerkungen:\nKurz\nund gut\n$")]
    public void PrintsWhatItsCodeSays(string name, string input, string args, string pattern)
    {
        // Singleline lets "." match newlines, so ".*" in rows such as 024_DM2EuroS spans several
        // lines of output.
        Assert.Matches(new Regex(pattern, RegexOptions.Singleline), Programs.Run(name, input, args));
    }

    [Theory]
    [InlineData("004_ResXResourceWriterDemo", "mpc.resx")]
    [InlineData("004_ResourceWriterDemo", "mpc.resources")]
    public void ResourceWritersKeepTitleAndBitmaps(string name, string file)
    {
        string path = Path.Combine(Programs.Dir(name), file);
        // The old file is deleted first, so the reader below sees only what this run wrote.
        File.Delete(path);
        Assert.Equal("Fertig!\n", Programs.Run(name, "\n"));
        using (IResourceReader reader = file.EndsWith(".resx") ? (IResourceReader)new ResXResourceReader(path) : new ResourceReader(path)) {
            var resources = reader.Cast<DictionaryEntry>().ToDictionary(entry => (string)entry.Key, entry => entry.Value);
            Assert.Equal("Multi Purpose Counter", resources["TitelText"]);
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)resources["Count"]).GetPixel(16, 16).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)resources["Reset"]).GetPixel(16, 16).ToArgb());
        }
    }

    [Fact]
    public void AutoFlushDemoWritesEveryNumber()
    {
        Programs.Run("025_AutoFlushDemo", "\n");
        // "025" is enough for Dir, which uses only the first three characters.
        string[] lines = File.ReadAllLines(Path.Combine(Programs.Dir("025"), "demo.txt"));
        Assert.Equal(29999, lines.Length);
        Assert.Equal("29999", lines[29998]);
    }

    [Fact]
    public void EndlosNeverMeetsZero()
    {
        // 021_Endlos does not end on its own, so the test reads twelve lines and kills it.
        // lines[8] is the ninth line, the one with i = 9.
        using (Process p = Programs.Start("021_Endlos")) {
            string[] lines = new string[12];
            for (int i = 0; i < lines.Length; i++) lines[i] = p.StandardOutput.ReadLine();
            p.Kill();
            Assert.Equal("i = 9, d = 0.1", lines[8]);
            Assert.StartsWith("i = 10, d = 1.3", lines[9]);
            Assert.Equal("i = 12, d = -0.2", lines[11]);
        }
    }

    [Fact]
    public void WrapLineKeepsEveryLineInItsWidth()
    {
        // The output is split at blank lines into one block per wrapped text, and the first three
        // blocks must match exactly, trailing spaces included.
        string[] blocks = Programs.Run("041_StringUtilTest", "\n").Split(new[] { "\n\n" }, StringSplitOptions.None);
        Assert.Equal("Dieser Satz passt nicht in eine Schmal- \nZeile, die nur wenige Spalten umfasst. ", blocks[0]);
        Assert.Equal("Dieser Satz passt nicht in eine \nSchmal-Zeile, die nur wenige Spalten \numfasst. ", blocks[1]);
        Assert.Equal("Dieser Satz passt nicht in eine Schmal-Zeile, die nur wenige Spalten \numfasst. ", blocks[2]);
        string[] narrow = blocks[3].Split('\n');
        // Every line of the fourth block must fit eight columns once trailing spaces are dropped.
        // "Schmal-Z" followed by "eile, " shows that a word longer than the width is cut.
        Assert.All(narrow, line => Assert.True(line.TrimEnd().Length <= 8, line));
        Assert.Contains("Schmal-Z", narrow);
        Assert.Contains("eile, ", narrow);
    }
}

/*
 * Checks that HelpLaunch.exe, run under Mono with a given locale, opens the help file for that
 * culture, or Other.chm for any other culture. Open builds a throwaway folder holding the program
 * and ExecLang.xml and points both spellings of the Windows viewer path at stubs/hh/hh.sh. It then
 * waits for hh.log in that folder and returns its text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace HelpLaunch.Tests
{
    public class HelpLaunchTests
    {
        static readonly string here = Path.GetDirectoryName(typeof(HelpLaunchTests).Assembly.Location);

        // Runs HelpLaunch.exe the way README's start command does, from a new folder whose name
        // starts with folder, and returns what the viewer stand-in was asked to open.
        static string Open(string lang, string folder = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), folder + Guid.NewGuid().ToString("N"));
            // The relative C:/Windows folder gives the forward-slash link a place to live; the
            // backslash spelling becomes one file whose name contains backslashes.
            Directory.CreateDirectory(Path.Combine(dir, "C:", "Windows"));
            foreach (var name in new[] { "HelpLaunch.exe", "ExecLang.xml" })
                File.Copy(Path.Combine(here, name), Path.Combine(dir, name));
            string viewer = Path.GetFullPath(Path.Combine(here, "../../../../../stubs/hh/hh.sh"));
            foreach (var link in new[] { @"C:\Windows\hh.exe", "C:/Windows/hh.exe" })
                Process.Start(new ProcessStartInfo("ln", $"-s {viewer} '{link}'") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
            var start = new ProcessStartInfo("mono", "HelpLaunch.exe") { WorkingDirectory = dir, UseShellExecute = false };
            // Mono takes the program's culture from LANG and LC_ALL, so de_DE must lead to
            // de-DE.chm.
            start.EnvironmentVariables["LANG"] = lang;
            start.EnvironmentVariables["LC_ALL"] = lang;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process.Start(start).WaitForExit();
            string log = Path.Combine(dir, "hh.log");
            // Polls for up to 5 seconds and then waits 100 ms more so the script can finish
            // writing. If no log ever appears, ReadAllText throws and the test fails.
            for (int i = 0; i < 50 && !File.Exists(log); i++) Thread.Sleep(100);
            Thread.Sleep(100);
            return File.ReadAllText(log).Trim().Replace(dir, "<dir>");
        }

        [Fact]
        public void OpensTheHelpOfTheUsersCulture()
        {
            Assert.Equal(@"<dir>\Help\de-DE.chm", Open("de_DE.UTF-8"));
            // Repeats the check from a folder whose name contains spaces.
            Assert.Equal(@"<dir>\Help\de-DE.chm", Open("de_DE.UTF-8", "Help Launch "));
        }

        [Fact]
        public void OtherCulturesOpenTheFallbackHelp()
        {
            Assert.Equal(@"<dir>\Help\Other.chm", Open("fr_FR.UTF-8"));
        }
    }
}

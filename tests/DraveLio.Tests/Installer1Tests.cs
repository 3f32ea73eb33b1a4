/*
 * Runs DraveLio's Installer1 against machine folders built in the temp folder. Machine writes a
 * maker name and an SMBIOS table, then points WMI_DMI_ROOT and the working folder at them. Each
 * test then calls checkhp directly or runs installutil on a copy of DraveLio.dll in that folder.
 * Machine must come first in every test, because the DMI reads and the log files both resolve
 * against the folder it sets.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DraveLio.Tests
{
    // One class: the tests change the working folder (where the log is written and the launcher is
    // looked for) and WMI_DMI_ROOT (where the System.Management stand-in reads the DMI data).
    public class Installer1Tests
    {
        /// <summary>
        /// The test assembly's folder; the built DLLs are copied from here and the launcher path is
        /// resolved from here.
        /// </summary>
        static readonly string here = Path.GetDirectoryName(typeof(Installer1Tests).Assembly.Location);

        // BIOS characteristics (type 0, offsets 10 to 17) are 1 2 3 4 5 6 0xAD 8.
        static readonly byte[] table = { 0, 24, 0, 0, 1, 2, 0, 0xF0, 3, 0x7F, 1, 2, 3, 4, 5, 6, 0xAD, 8, 0, 0, 127, 4, 0, 0 };

        // A fresh working folder, with a DMI folder holding the maker's name and the SMBIOS table.
        static string Machine(string maker)
        {
            // A new GUID for each call gives each test its own folder, so no test reads another
            // test's logs.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sys/class/dmi/id"));
            Directory.CreateDirectory(Path.Combine(dir, "sys/firmware/dmi/tables"));
            // The read trims the trailing newline, so the logs show the bare name.
            File.WriteAllText(Path.Combine(dir, "sys/class/dmi/id/sys_vendor"), maker + "\n");
            File.WriteAllBytes(Path.Combine(dir, "sys/firmware/dmi/tables/DMI"), table);
            // Both settings are process-wide, and the child installutil process inherits them.
            Environment.SetEnvironmentVariable("WMI_DMI_ROOT", dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        // Runs Mono's installutil on DraveLio.dll in the working folder, as README's DraveLio commands do.
        static void InstallUtil(string dir, string options)
        {
            // The copy overwrites, so a second InstallUtil call in the same folder works.
            foreach (var name in new[] { "DraveLio.dll", "System.Management.dll" })
                File.Copy(Path.Combine(here, name), Path.Combine(dir, name), true);
            var start = new ProcessStartInfo("mono", $"/usr/lib/mono/4.5/installutil.exe {options} DraveLio.dll") { WorkingDirectory = dir, UseShellExecute = false };
            // MONO_IOMAP=all lets Mono map the installer's Windows-style paths, including
            // backslashes and case, onto this file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            var installUtil = Process.Start(start);
            installUtil.WaitForExit();
            // A nonzero exit fails the test, so each install or uninstall must succeed.
            Assert.Equal(0, installUtil.ExitCode);
        }

        [Fact]
        public void InstallAndUninstallEachStopTheLauncherOnce()
        {
            string dir = Machine("Hewlett-Packard"), log = Path.Combine(dir, "BraraTra.log");
            InstallUtil(dir, "");
            InstallUtil(dir, "/u");
            // With no launcher at either path, install and uninstall write no log.
            Assert.False(File.Exists(log));

            // The launcher stand-in at both names Mono's Shell uses.
            string launcher = Path.GetFullPath(Path.Combine(here, "../../../../../stubs/BraraTra/BraraTra.sh"));
            // The path is relative to the working folder, so the drive letter becomes a plain
            // directory name.
            Directory.CreateDirectory(Path.Combine(dir, "C:/Program Files/Hewlett-Packard/HP MediaSmart"));
            foreach (var link in new[] { @"C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe", "C:/Program Files/Hewlett-Packard/HP MediaSmart/BraraTra.exe" })
                Process.Start(new ProcessStartInfo("ln", $"-s {launcher} '{link}'") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
            InstallUtil(dir, "");
            // Each run appends one line, so there is one line after install and two after
            // uninstall.
            Assert.Equal("BraraTra.exe /STOP\n", File.ReadAllText(log));
            InstallUtil(dir, "/u");
            Assert.Equal("BraraTra.exe /STOP\nBraraTra.exe /STOP\n", File.ReadAllText(log));
        }

        [Fact]
        public void CheckhpRefusesAnotherMaker()
        {
            string dir = Machine("LENOVO");
            Assert.Throws<InstallException>(() => new Installer1().checkhp());
            Assert.Contains("Manufacturer name failed:LENOVO", File.ReadAllText(Path.Combine(dir, "HPMSQP.LOG")));
        }

        [Fact]
        public void CheckhpLogsTheCharacteristicBytesAndTheFlag()
        {
            string dir = Machine("Hewlett-Packard");
            var installer = new Installer1();
            Assert.Equal(0, installer.checkhp());
            // Offsets 10 to 13 hold 1 2 3 4, which read back reversed as 04030201. Offsets 14 to
            // 17 hold 5 6 0xAD 8, giving 08AD0605.
            Assert.Equal("04030201", installer.SMBiosType0CharacticsHexDataStringEndian1);
            Assert.Equal("08AD0605", installer.SMBiosType0CharacticsHexDataStringEndian2);
            // The log lists the same eight bytes in decimal, in that reversed order, with 0xAD
            // shown as 173.
            Assert.EndsWith("Manufacturer name passed:Hewlett-Packard\n4\n3\n2\n1\n8\n173\n6\n5\nQuickPlay Flag:13\n",
                File.ReadAllText(Path.Combine(dir, "HPMSQP.LOG")));
        }
    }
}

using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Xunit;

namespace DraveLio.Tests
{
    // One class: the tests change the working folder (where the log is written and the launcher is
    // looked for) and WMI_DMI_ROOT (where the System.Management stand-in reads the DMI data).
    public class Installer1Tests
    {
        // BIOS characteristics (type 0, offsets 10 to 17) are 1 2 3 4 5 6 0xAD 8.
        static readonly byte[] table = { 0, 24, 0, 0, 1, 2, 0, 0xF0, 3, 0x7F, 1, 2, 3, 4, 5, 6, 0xAD, 8, 0, 0, 127, 4, 0, 0 };

        // A fresh working folder, with a DMI folder holding the maker's name and the SMBIOS table.
        static string Machine(string maker)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sys/class/dmi/id"));
            Directory.CreateDirectory(Path.Combine(dir, "sys/firmware/dmi/tables"));
            File.WriteAllText(Path.Combine(dir, "sys/class/dmi/id/sys_vendor"), maker + "\n");
            File.WriteAllBytes(Path.Combine(dir, "sys/firmware/dmi/tables/DMI"), table);
            Environment.SetEnvironmentVariable("WMI_DMI_ROOT", dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        [Fact]
        public void InstallAndUninstallCompleteWithoutTheLauncher()
        {
            Machine("Hewlett-Packard");
            var installer = new Installer1();
            var state = new Hashtable();
            installer.Install(state);
            installer.Uninstall(state);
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
            Assert.Equal(0, new Installer1().checkhp());
            Assert.EndsWith("Manufacturer name passed:Hewlett-Packard\n4\n3\n2\n1\n8\n173\n6\n5\nQuickPlay Flag:13\n",
                File.ReadAllText(Path.Combine(dir, "HPMSQP.LOG")));
        }

        [Fact]
        public void RawDataFillsTheBytesInReverseWithinEachGroupOfFour()
        {
            Machine("Hewlett-Packard");
            var installer = new Installer1();
            Assert.Equal(0, installer.GetSMBIOSRawData());
            Assert.Equal(new byte[] { 4, 3, 2, 1, 8, 0xAD, 6, 5 }, new[] {
                installer.SMBiosType0CharacticsHexDataStringByte1, installer.SMBiosType0CharacticsHexDataStringByte2,
                installer.SMBiosType0CharacticsHexDataStringByte3, installer.SMBiosType0CharacticsHexDataStringByte4,
                installer.SMBiosType0CharacticsHexDataStringByte5, installer.SMBiosType0CharacticsHexDataStringByte6,
                installer.SMBiosType0CharacticsHexDataStringByte7, installer.SMBiosType0CharacticsHexDataStringByte8 });
            Assert.Equal("04030201", installer.SMBiosType0CharacticsHexDataStringEndian1);
            Assert.Equal("08AD0605", installer.SMBiosType0CharacticsHexDataStringEndian2);
            Assert.Equal(13, installer.GetQuickPlayVersion());
        }
    }
}

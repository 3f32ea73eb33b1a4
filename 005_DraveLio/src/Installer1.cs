/*
 * Before install and before uninstall, the installer looks for BraraTra.exe in the HP MediaSmart
 * folder under either Program Files tree and, if it finds one, runs it hidden with /STOP and waits
 * for it to exit. The public checkhp method logs to HPMSQP.LOG and stops with an InstallException
 * unless the WMI Win32_ComputerSystem manufacturer is exactly Hewlett-Packard. It then calls
 * GetSMBIOSRawData, which reads the raw SMBIOS table bytes from WMI and fills the public hex
 * string and byte fields from values 11 to 18. Next it calls GetQuickPlayVersion, which reduces
 * one of those bytes to a four-bit flag. Those fields are the only link between the two methods,
 * so GetSMBIOSRawData must run first.
 */
namespace DraveLio;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Management;

/// <summary>
/// With RunInstaller(true), installation tools that scan the assembly, such as InstallUtil, create
/// this class and run its install and uninstall steps.
/// </summary>
[RunInstaller(true)]
public class Installer1 : Installer
{


    // Installer overrides dispose to clean up the component list.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            // components is only assigned in InitializeComponent, so it can be null here and must
            // be checked before disposing.
            if (disposing && components is not null)
            {
                components.Dispose();
            }
        }
        finally
        {
            // The finally block makes the base Installer cleanup run even if disposing the
            // container throws.
            base.Dispose(disposing);
        }
    }

    // Required by the Component Designer.
    private System.ComponentModel.IContainer components;

    // Required method for Designer support - do not modify
    // the contents of this method with the code editor.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        {
            var fileSystem = My.MyProject.Computer.FileSystem;
            if (fileSystem.FileExists(@"C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"""C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe"" /STOP";
            if (fileSystem.FileExists(@"C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"""C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\BraraTra.exe"" /STOP";
        }

        Interaction.Shell(this.ProgramFilePath, AppWinStyle.Hide, true, -1);
    }

    #region  variables 
    /// <summary>
    /// Hex text of parsed values 11 to 14, each newly read value put in front, so value 14 comes
    /// first; for 0x10, 0x20, 0x30, 0x40 it becomes "40302010". Endian2 holds values 15 to 18 in
    /// the same way.
    /// </summary>
    public string SMBiosType0CharacticsHexDataStringEndian1;
    public string SMBiosType0CharacticsHexDataStringEndian2;
    /// <summary>
    /// Byte1 to Byte4 hold values 14, 13, 12 and 11, and Byte5 to Byte8 hold values 18, 17, 16 and
    /// 15. They are never reset, so a shorter list leaves their previous values, which start at 0.
    /// </summary>
    public byte SMBiosType0CharacticsHexDataStringByte1;
    public byte SMBiosType0CharacticsHexDataStringByte2;
    public byte SMBiosType0CharacticsHexDataStringByte3;
    public byte SMBiosType0CharacticsHexDataStringByte4;
    public byte SMBiosType0CharacticsHexDataStringByte5;
    public byte SMBiosType0CharacticsHexDataStringByte6;
    public byte SMBiosType0CharacticsHexDataStringByte7;
    public byte SMBiosType0CharacticsHexDataStringByte8;
    /// <summary>
    /// Two-digit uppercase hex of each value the parser reads from the second value on, joined with
    /// no separator.
    /// </summary>
    public string SMBiosRawHexDataString;
    /// <summary>
    /// Every raw byte in decimal followed by one space, for example bytes 0, 24, 3 give "0 24 3 ".
    /// The trailing space is what lets the parser find the end of the last value.
    /// </summary>
    public string SMBiosRawDecDataString;

    /// <summary>
    /// The event handlers store a quoted exe path plus /STOP here for Shell, while checkhp stores a
    /// bare folder path. The value is whatever the last caller set.
    /// </summary>
    private string ProgramFilePath;

    /// <summary>
    /// A relative name, so the log is created or appended in the process's current directory.
    /// </summary>
    private string LogFileName;
    #endregion
    #region constructor 
    /// <summary>
    /// Construction
    /// </summary>
    /// <remarks></remarks>
    [DebuggerNonUserCode()]
    public Installer1()
    {
        // Installer.Install raises BeforeInstall and Installer.Uninstall raises BeforeUninstall
        // before their own work, so the program is stopped first in both directions.
        BeforeUninstall += Installer1_BeforeUninstall;
        BeforeInstall += Installer1_BeforeInstall;
    }

    public override void Install(System.Collections.IDictionary stateSaver)
    {
        base.Install(stateSaver);

    }

    public override void Commit(System.Collections.IDictionary savedState)
    {
        base.Commit(savedState);
    }
    public override void Rollback(System.Collections.IDictionary savedState)
    {
        base.Rollback(savedState);
    }
    public override void Uninstall(System.Collections.IDictionary savedState)
    {
        base.Uninstall(savedState);
    }
    #endregion

    #region methods,preprocess statement
    /// <summary>
    /// Runs before the base install work starts.
    /// </summary>
    private void Installer1_BeforeInstall(object sender, InstallEventArgs e)
    {
        // The path is reset first so that a path left by an earlier call, or checkhp's folder
        // path, is never passed to Shell.
        this.ProgramFilePath = "";
        {
            var fileSystem = My.MyProject.Computer.FileSystem;
            // The /STOP argument is part of the string passed to Shell, which splits the path from
            // its arguments; the path is quoted because it contains spaces.
            if (fileSystem.FileExists(@"C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"""C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe"" /STOP";
            // This check comes after the Program Files one, so when both copies exist the (x86)
            // command is the one used.
            if (fileSystem.FileExists(@"C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"""C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\BraraTra.exe"" /STOP";
        }

        // Shell runs only when a path was found. With Wait true and a timeout of -1 it blocks
        // until the program exits, so installation continues only after the stop command finishes.
        if (Operators.CompareString(this.ProgramFilePath, "", false) != 0)
            Interaction.Shell(this.ProgramFilePath, AppWinStyle.Hide, true, -1);
    }

    /// <summary>
    /// Logs progress, rejects machines whose manufacturer text differs from Hewlett-Packard, then
    /// reads the SMBIOS bytes and logs them with the flag. It returns 0 whenever it completes.
    /// </summary>
    public int checkhp()
    {
        int returncode;

        // The QuickPlay folder is only the default; either MediaSmart folder replaces it when its
        // exe exists, and the (x86) one wins if both do.
        this.ProgramFilePath = @"C:\Program Files\Hewlett-Packard\HP QuickPlay\";
        {
            var fileSystem = My.MyProject.Computer.FileSystem;
            if (fileSystem.FileExists(@"C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"C:\Program Files\Hewlett-Packard\HP MediaSmart\";
            if (fileSystem.FileExists(@"C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\";
        }

        var mc = new ManagementClass("Win32_ComputerSystem");

        string strHPSystem = "";
        string CurDir = FileSystem.CurDir();
        this.LogFileName = "HPMSQP.LOG";
        // WriteAllText with append true creates the file on the first write and adds each later
        // line to the end.
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, "BeforeInstall" + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, "ProgramFilePath:" + this.ProgramFilePath + Environment.NewLine, true);
        // start to determine HP PC Name 
        foreach (ManagementObject mo in mc.GetInstances())
        {
            // If several instances are returned, the last one's Manufacturer is kept.
            strHPSystem = mo["Manufacturer"].ToString();
        }
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, "Manufacturer:" + strHPSystem + Environment.NewLine, true);

        // This is a binary, case-sensitive comparison, so "HEWLETT-PACKARD" or "HP" fail.
        if (Operators.CompareString(strHPSystem, "Hewlett-Packard", false) == 0)
        {
            My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, "Manufacturer name passed:" + strHPSystem + Environment.NewLine, true);
        }
        else
        {
            My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, "Manufacturer name failed:" + strHPSystem + Environment.NewLine, true);
            // Throwing here ends checkhp before any SMBIOS data is read.
            throw new InstallException("This platform is not supported");
        }
        // This must run first, because GetQuickPlayVersion reads Byte6, which only this call
        // fills.
        this.GetSMBIOSRawData();
        returncode = this.GetQuickPlayVersion();
        // The bytes are written in decimal, one per line, Byte1 to Byte8.
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte1) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte2) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte3) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte4) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte5) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte6) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte7) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, Conversions.ToString(this.SMBiosType0CharacticsHexDataStringByte8) + Environment.NewLine, true);
        My.MyProject.Computer.FileSystem.WriteAllText(this.LogFileName, "QuickPlay Flag:" + Conversions.ToString(returncode) + Environment.NewLine, true);

        return 0;
    }
    /// <summary>
    /// Returns the low four bits of Byte6 (0 to 15), built by subtracting each bit value from the
    /// top down.
    /// </summary>
    public int GetQuickPlayVersion()
    {
        int returncode;
        try
        {
            int Value = SMBiosType0CharacticsHexDataStringByte6;
            returncode = 0;
            // The subtractions of 128, 64, 32 and 16 remove the high bits without adding to the
            // result.
            if ((Value - 128) >= 0)
                Value -= 128;
            if ((Value - 64) >= 0)
                Value -= 64;
            if ((Value - 32) >= 0)
                Value -= 32;
            if ((Value - 16) >= 0)
                Value -= 16;
            // For example, Byte6 = 181 (0xB5): 181-128=53, 53-32=21, 21-16=5, then 5-4=1 adds 4
            // and 1-1=0 adds 1, giving 5, which is 0xB5 & 0x0F.
            if ((Value - 8) >= 0)
            {
                Value -= 8;
                if (Value >= 0)
                    returncode += 8;
            }

            if ((Value - 4) >= 0)
            {
                Value -= 4;
                if (Value >= 0)
                    returncode += 4;
            }

            if ((Value - 2) >= 0)
            {
                Value -= 2;
                if (Value >= 0)
                    returncode += 2;
            }

            if ((Value - 1) >= 0)
            {
                Value -= 1;
                if (Value >= 0)
                    returncode += 1;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ProjectData.ClearProjectError();
            // -1 is the error result, outside the 0 to 15 range of real flags.
            return -1;
        }

        return returncode;
    }
    #endregion
    /// <summary>
    /// Queries the raw SMBIOS tables and writes every byte in decimal into SMBiosRawDecDataString.
    /// It then parses that string back into the hex string and the eight characteristic fields. It
    /// returns a boxed 0, or -1 if parsing throws.
    /// </summary>
    public object GetSMBIOSRawData()
    {
        int ByteValue;
        int FromStr;
        int ToStr;
        string tempstr;
        int NumVal;
        // Declaration of local variables.
        int C = 0;
        int b;
        string tempstr_esc;
        string match;
        string SMBIOSRawDataStr = "";
        this.SMBiosRawDecDataString = "";
        try
        {
            // Queries MSSmBios_RawSMBiosTables in the root\WMI namespace; its SMBiosData property
            // is the table block as a byte array.
            using var searcher = new ManagementObjectSearcher("root\\WMI", "SELECT * FROM MSSmBios_RawSMBiosTables");
            using var tables = searcher.Get();
            foreach (ManagementObject mo2 in tables)
            {
                if (mo2["SMBiosData"] is null)
                {
                    Console.WriteLine("SMBiosData: {0}", mo2["SMBiosData"]);
                }
                else
                {
                    var smBiosData = (byte[])mo2["SMBiosData"];
                    foreach (var smBiosByte in smBiosData)
                    {
                        SMBIOSRawDataStr = SMBIOSRawDataStr + smBiosByte.ToString() + ",";
                        // When several instances are returned, their bytes are appended one after
                        // another into the same string.
                        this.SMBiosRawDecDataString = this.SMBiosRawDecDataString + smBiosByte.ToString() + " ";
                    }
                }
            }
        }
        catch (ManagementException err)
        {
            ProjectData.SetProjectError(err);
            // After the message the method keeps going and parses whatever text was collected,
            // possibly an empty string.
            Interaction.MsgBox("An error occurred while querying for WMI data: " + err.Message, MsgBoxStyle.OkOnly, null);
            ProjectData.ClearProjectError();
        }

        match = "";
        this.SMBiosRawHexDataString = "";
        this.SMBiosType0CharacticsHexDataStringEndian1 = "";
        this.SMBiosType0CharacticsHexDataStringEndian2 = "";
        b = 0;
        try
        {
            tempstr = this.SMBiosRawDecDataString;
            ToStr = Strings.Len(tempstr);
            // FromStr is set to each space position it reaches, so after the last value it passes
            // Len and the loop stops. On an empty string the loop runs once and parses nothing.
            for (FromStr = 0; FromStr <= ToStr; FromStr++)
            {
                // From the second pass on, b equals the 1-based position of the value being read,
                // since the first pass only locates the first space.
                b = b + 1;
                NumVal = C;
                // InStr is 1-based and returns 0 when no further space exists, which skips the
                // body.
                C = Strings.InStr(C + 1, tempstr, " ", CompareMethod.Binary);
                if (!(C == 0) & !(NumVal == 0))
                {
                    // The substring runs from the previous space up to the next one, for example "
                    // 24" in "0 24 3 ", and Trim leaves "24".
                    tempstr_esc = Strings.Mid(tempstr, NumVal, C - NumVal);
                    tempstr_esc = Strings.Trim(tempstr_esc);
                    ByteValue = Conversions.ToInteger(Conversion.Int(tempstr_esc));
                    // Values below 16 get a leading zero so that every byte takes exactly two hex
                    // digits.
                    if (ByteValue < 16)
                    {
                        this.SMBiosRawHexDataString = this.SMBiosRawHexDataString + "0" + Conversion.Hex(ByteValue);
                    }
                    else
                    {
                        this.SMBiosRawHexDataString = this.SMBiosRawHexDataString + Conversion.Hex(ByteValue);
                    }

                    FromStr = C;
                    // Only positions 11 to 18 feed the characteristic fields; b-11 below 4 goes to
                    // Endian1, and 4 to 7 goes to Endian2.
                    if (b >= 11 & b <= 18)
                    {
                        if (ByteValue < 16)
                        {
                            match = match + "0" + Conversion.Hex(ByteValue);
                            if ((b - 11) < 4)
                            {
                                this.SMBiosType0CharacticsHexDataStringEndian1 = "0" + Conversion.Hex(ByteValue) + this.SMBiosType0CharacticsHexDataStringEndian1;
                            }
                            else
                            {
                                this.SMBiosType0CharacticsHexDataStringEndian2 = "0" + Conversion.Hex(ByteValue) + this.SMBiosType0CharacticsHexDataStringEndian2;
                            }
                        }
                        else
                        {
                            match = match + Conversion.Hex(ByteValue);
                            if ((b - 11) < 4)
                            {
                                this.SMBiosType0CharacticsHexDataStringEndian1 = Conversion.Hex(ByteValue) + this.SMBiosType0CharacticsHexDataStringEndian1;
                            }
                            else
                            {
                                this.SMBiosType0CharacticsHexDataStringEndian2 = Conversion.Hex(ByteValue) + this.SMBiosType0CharacticsHexDataStringEndian2;
                            }
                        }

                        // Each group of four is mapped in reverse, so offset 3 (value 14) becomes
                        // Byte1 and offset 7 (value 18) becomes Byte5. The values came from bytes,
                        // so the checked casts stay in range.
                        switch (b - 11)
                        {
                            case 3:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte1 = checked((byte)ByteValue);
                                    break;
                                }
                            case 2:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte2 = checked((byte)ByteValue);
                                    break;
                                }
                            case 1:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte3 = checked((byte)ByteValue);
                                    break;
                                }
                            case 0:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte4 = checked((byte)ByteValue);
                                    break;
                                }
                            case 7:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte5 = checked((byte)ByteValue);
                                    break;
                                }
                            case 6:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte6 = checked((byte)ByteValue);
                                    break;
                                }
                            case 5:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte7 = checked((byte)ByteValue);
                                    break;
                                }
                            case 4:
                                {
                                    this.SMBiosType0CharacticsHexDataStringByte8 = checked((byte)ByteValue);
                                    break;
                                }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ProjectData.ClearProjectError();
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Uses the same lookup as the install handler, so the program is also stopped before its files
    /// are removed.
    /// </summary>
    private void Installer1_BeforeUninstall(object sender, InstallEventArgs e)
    {
        this.ProgramFilePath = "";
        {
            var fileSystem = My.MyProject.Computer.FileSystem;
            if (fileSystem.FileExists(@"C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"""C:\Program Files\Hewlett-Packard\HP MediaSmart\BraraTra.exe"" /STOP";
            if (fileSystem.FileExists(@"C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\BraraTra.exe"))
                this.ProgramFilePath = @"""C:\Program Files (x86)\Hewlett-Packard\HP MediaSmart\BraraTra.exe"" /STOP";
        }

        // It waits for the stop command to finish before the uninstall continues.
        if (Operators.CompareString(this.ProgramFilePath, "", false) != 0)
            Interaction.Shell(this.ProgramFilePath, AppWinStyle.Hide, true, -1);
    }
}

/*
 * Runs a hidden window that turns hook, raw-input, power and registered messages into actions:
 * toggling a tile menu of media modules, starting or restoring those modules, opening the disc
 * tray, and showing an on-screen display for volume, bass and treble. A second copy of the process
 * only forwards its command-line switch to the first copy as a registered window message and then
 * ends. The first copy picks the 32- or 64-bit native helpers, starts the hook, prepares the
 * on-screen display and builds the tile menu from XML module files. It then attaches WndProc when
 * the window loads, and WndProc acts only after that first build completes.
 */
namespace BraraTra
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Media;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;
    using System.Xml.Serialization;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using BraraTra.My;

    /// <summary>
    /// Control fields are filled by Connect while InitializeComponent loads the markup, and each
    /// Button property's setter attaches that button's Click handler. The test buttons and TextBox1
    /// therefore exist only once the constructor has finished loading, and every handler that
    /// touches them relies on that.
    /// </summary>
    [DesignerGenerated()]
    public class ServiceWindow : Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// The constructor sets these four handles to 0, 1, -1 and -2, the insert-after values that
        /// the Win32 SetWindowPos call accepts for top, bottom, topmost and not-topmost placement.
        /// </summary>
        public IntPtr HWND_TOP;
        public IntPtr HWND_BOTTOM;
        public IntPtr HWND_TOPMOST;
        public IntPtr HWND_NOTOPMOST;
        /// <summary>
        /// These flag and style fields are typed object, so the constructor stores boxed ints in
        /// them; a value must be cast back to int before it is combined with other flags or passed
        /// to a native call.
        /// </summary>
        public object SWP_SHOWWINDOW;
        public object SWP_NOSIZE;
        public object SWP_NOMOVE;
        public object WS_EX_NOACTIVATE;
        public object GWL_EXSTYLE;
        /// <summary>
        /// Shared gate read by WndProc and by the registered-message branches. Initialized resets
        /// it to false before any startup work, and a rebuild started later from WndProc never sets
        /// it back to false, so requests keep being accepted after the first build.
        /// </summary>
        public bool InitializationComplete;
        public int BackGroundFadeOutEffectSpeed;
        public double BackGroundTransParencyLevel;
        public Color BackGroundColor;
        public string BackGroundImageFullPath1;
        public string BackGroundImageFullPath2;
        /// <summary>
        /// Filled by OSDInitialize with an absolute path under the theme folder, resolved against
        /// ProgramStartupPath; it stays null when the OSD is disabled, because OSDInitialize is
        /// then never called.
        /// </summary>
        public string OSDBackGroundGraphicPath;
        /// <summary>
        /// Set from the operating system's major version in Initialized: 6 or higher sets
        /// OSVersionVista, 5 sets OSVersionXPe, and anything lower leaves both false and Theme
        /// unset. The XP flag selects the mixer exports that exist only in the 32-bit volume
        /// library.
        /// </summary>
        public bool OSVersionVista;
        public bool OSVersionXPe;
        /// <summary>
        /// Exactly one of these is set in Initialized, from whether a Program Files (x86) folder
        /// exists on drive C, unless the process ends first as a second copy or through /STOP. The
        /// hook, HID and Vista volume calls made in normal operation branch on them, and while both
        /// are false those calls are skipped.
        /// </summary>
        public bool SixtyFourBitsPlatformFlag;
        public bool ThirtyTwoBitsPlatformFlag;
        public string Theme;
        /// <summary>
        /// Result of the bass/treble enable call made in OSDInitialize. It decides the OSD's height
        /// and whether the bass and treble bars are updated by WndProc; it stays false when the OSD
        /// is disabled, since OSDInitialize then never runs.
        /// </summary>
        public bool BassTrebleEnableFlg;
        public bool OSDShowingNow;
        /// <summary>
        /// Directory of the running assembly. Module XML files, theme images and relative tile
        /// image paths are all resolved against it, so it must be set before OSDInitialize and
        /// BraraTraTileInitialize run.
        /// </summary>
        public string ProgramStartupPath;
        /// <summary>
        /// Points at vol3.wav beside the executable; only the location is set at startup, so the
        /// file is first read when the touch code 20 branch of WndProc calls Play.
        /// </summary>
        public SoundPlayer CapacitiveSoundWavePlayer;
        public string CapacitiveSoundWaveFilePath;
        /// <summary>
        /// True when the fixed log file tested in Initialized exists. OSDDialog is then never
        /// created, and each volume, bass and treble branch in WndProc checks this flag in its gate
        /// and does nothing.
        /// </summary>
        public bool OSDDisableFlag;
        /// <summary>
        /// Holds two kinds of value over time: the StartHook return from Initialized, and the
        /// MEDIASMARTKBDINPUT message ID that WndProc re-registers on every message. Tiles copy
        /// whichever value it holds when the menu is built, and WndProc's default branch compares
        /// incoming message numbers against it.
        /// </summary>
        private uint RegisteredMessage;
        /// <summary>
        /// Created once by OSDInitialize; it is null whenever OSDDisableFlag was set at startup,
        /// which is why Closed uses a null-conditional call to close it.
        /// </summary>
        private SMOSD OSDDialog;
        /// <summary>
        /// The tile menu window. Initialized creates it before the first build, and each later
        /// build clears and refills its StackPanel1 in place instead of creating a new window.
        /// </summary>
        private BraraTraDialog BraraTraDialog;
        /// <summary>
        /// Full command strings, arguments included, for the five launchable modules. A build sets
        /// one only when that module's executable file exists, and a build that skips a module
        /// leaves any earlier value in place. A null value compares equal to an empty string in the
        /// launch checks, so that module is never started.
        /// </summary>
        private string DVDExecuteItemFullFilePath;
        private string MUSICExecuteItemFullFilePath;
        private string PHOTOExecuteItemFullFilePath;
        private string TVExecuteItemFullFilePath;
        private string VIDEOExecuteItemFullFilePath;
        /// <summary>
        /// Values follow the Win32 ShowWindow commands. The launch code restores a found window with
        /// SW_RESTORE.
        /// </summary>
        public enum ShowWindowStyle
        {
            SW_Hide = 0x0,
            SW_SHOWNORMAL = 0x1,
            SW_SHOWMINIMIZED = 0x2,
            SW_SHOWMAXIMIZED = 0x3,
            SW_MAXIMIZE = 0x3,
            SW_SHOWNOACTIVATE = 0x4,
            SW_SHOW = 0x5,
            SW_MINIMIZE = 0x6,
            SW_SHOWMINNOACTIVE = 0x7,
            SW_SHOWNA = 0x8,
            SW_RESTORE = 0x9,
            SW_SHOWDEFAULT = 0xa,
            SW_FORCEMINIMIZE = 0xb,
        }
        /// <summary>
        /// Mirrors the Win32 WINDOWPOS layout field for field with the default sequential layout,
        /// so a message pointer could be read into it with Marshal.PtrToStructure.
        /// </summary>
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public uint flags;
        }
        /// <summary>
        /// Marshalled with sequential layout: with 8-byte pointers hDevice is aligned to 8 and the
        /// struct pads to 24 bytes, with 4-byte pointers it is 16 bytes. Its size is passed to
        /// GetRawInputData as the header size and also feeds the report offset computed in WndProc.
        /// </summary>
        public struct RAWINPUTHEADER
        {
            public int dwType;
            public int dwSize;
            public IntPtr hDevice;
            public int wParam;
        }
        /// <summary>
        /// Only dwSizeHid is read, as the report length that sizes and fills the byte buffer in
        /// WndProc; dwCount is carried along but never consulted.
        /// </summary>
        public struct RAWHID
        {
            public int dwSizeHid;
            public int dwCount;
        }
        /// <summary>
        /// Marshal.SizeOf of this struct is the header plus the two counts, 32 bytes with 8-byte
        /// pointers and 24 with 4-byte pointers; WndProc adds one to that size to locate the report
        /// bytes it copies.
        /// </summary>
        public struct RAWINPUT
        {
            public RAWINPUTHEADER header;
            public RAWHID hid;
        }
        public struct RAWKEYBOARD
        {
            public ushort MakeCode;
            public ushort Flags;
            public ushort Reserved;
            public ushort VKey;
            public uint Message;
            public uint ExtraInformation;
        }
        public struct RAWMOUSE
        {
            public ushort usFlags;
            public ulong ulRawButtons;
            public long lLastX;
            public long lLastY;
            public ulong ulExtaInformation;
        }
        /// <summary>
        /// Mixes three kinds of constant: Win32 message numbers matched in WndProc's switch, raw
        /// input request and device-type values, and RAWINPUT_ codes compared with the two-byte
        /// value built from a HID report. The SWP_ and window-style entries repeat the values the
        /// constructor stores in the object fields.
        /// </summary>
        public enum WindowsMessagingDefine
        {
            RIM_TYPEHID = 2,
            RIM_TYPEKEYBOARD = 1,
            RIM_TYPEMOUSE = 0,
            /// <summary>
            /// Passed as the command to both GetRawInputData calls so that the whole input packet,
            /// header included, is returned rather than the header alone.
            /// </summary>
            RID_INPUT = 0x10000003,
            RID_HEADER = 0x10000005,
            WM_POWERBROADCAST = 0x218,
            WM_APPCOMMAND = 0x319,
            WM_INPUT = 0xff,
            WM_KEYUP = 0x101,
            WM_KEYDOWN = 0x100,
            WM_WINDOWPOSCHANGING = 0x46,
            WM_NCACTIVATE = 0x86,
            WM_ACTIVATEAPP = 0x1c,
            /// <summary>
            /// Compared with rawInputCode, which combines report byte 0 with report byte 1 times
            /// 512. Only OEM1, RCW1, RCW2, OEM3 and DVDMENU have branches in WndProc, so every
            /// other code here is received and ignored.
            /// </summary>
            RAWINPUT_DETAILS = 0x209,
            RAWINPUT_GUIDE = 0x8d,
            RAWINPUT_TVJUMP = 0x25,
            RAWINPUT_STANDBY = 0x82,
            RAWINPUT_OEM1 = 0x80,
            RAWINPUT_OEM2 = 0x81,
            RAWINPUT_RCW1 = 0x37,
            RAWINPUT_RCW2 = 0x38,
            RAWINPUT_OEM3 = 0x39,
            RAWINPUT_MYTV = 0x46,
            RAWINPUT_MYVIDEOS = 0x4a,
            RAWINPUT_MYPICTURES = 0x49,
            RAWINPUT_MYMUSIC = 0x47,
            RAWINPUT_RECORDEDTV = 0x48,
            RAWINPUT_DVDANGLE = 0x4b,
            RAWINPUT_DVDAUDIO = 0x4c,
            RAWINPUT_DVDMENU = 0x24,
            RAWINPUT_DVDSUBTITLE = 0x4d,
            WM_KILLFOCUS = 0x8,
            SWP_SHOWWINDOW = 0x40,
            SWP_NOSIZE = 0x1,
            SWP_NOMOVE = 0x2,
            WS_EX_NOACTIVATE = 0x8000000,
            GWL_EXSTYLE = -20,
        }
        public struct SendMessageLParamStr
        {
            public IntPtr dwData;
            public uint cbData;
            public string lpData;
        }
        /// <summary>
        /// The ANSI export with VBByRefStr marshalling takes its strings by reference; the string
        /// overload further down hides that so callers can pass literals and null.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern IntPtr FindWindow([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpClassName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpWindowName);
        /// <summary>
        /// Bound to the PostMessageA export under the name SendMessage, so each call through it
        /// queues the message on the target window and returns at once, without waiting for that
        /// window to handle it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessageA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern IntPtr SendMessage(IntPtr hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "SetFocus", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long SetFocus(IntPtr hwnd);
        [DllImport("user32.dll", EntryPoint = "SendNotifyMessage", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long SendNotifyMessage(IntPtr hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Registering the same string returns the same message number in every process of the
        /// session, which is how a second copy of this program reaches the first copy's WndProc
        /// default branch with a matching ID.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessageA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint RegisterWindowMessage([MarshalAs(UnmanagedType.VBByRefStr)] ref string sMsg);
        /// <summary>
        /// Called twice for each WM_INPUT message: first with a zero buffer so that pcbSize
        /// receives the packet size, then with an allocated buffer of that size to copy the packet.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetRawInputData", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);
        [DllImport("user32.dll", EntryPoint = "SetActiveWindow", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern IntPtr SetActiveWindow(IntPtr hwnd);
        [DllImport("user32.dll", EntryPoint = "GetWindow", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern IntPtr GetWindow(IntPtr hwnd, long wCmd);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// The hook and HID helpers come as a 32-bit and a 64-bit library with the same exports.
        /// The platform flags choose the set: StartHook runs in Initialized, RegisterHIDDevice in
        /// Loaded and StopHook when the window has closed; several test buttons call the 32-bit set
        /// directly.
        /// </summary>
        [DllImport("HPShared32.dll", EntryPoint = "Dll_TestMessageBox", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long Dll_TestMessageBox32();
        [DllImport("HPShared32.dll", EntryPoint = "StartHook", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint StartHook32(long hwnd, bool showmsg);
        [DllImport("HPShared32.dll", EntryPoint = "StopHook", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long StopHook32();
        [DllImport("HPShared32.dll", EntryPoint = "MsgSendNotify", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long MsgSendNotify32(IntPtr wParam, IntPtr lParam);
        [DllImport("HPShared32.dll", EntryPoint = "RegisterHIDDevice", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool RegisterHIDDevice32(ushort UsagePage, ushort Usage);
        [DllImport("HPShared32.dll", EntryPoint = "ActiveBraraTra", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool ActiveBraraTra32();
        [DllImport("user32.dll", EntryPoint = "ShowWindow", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);
        [DllImport("HPShared64.dll", EntryPoint = "Dll_TestMessageBox", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long Dll_TestMessageBox64();
        [DllImport("HPShared64.dll", EntryPoint = "StartHook", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint StartHook64(long hwnd, bool showmsg);
        [DllImport("HPShared64.dll", EntryPoint = "StopHook", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long StopHook64();
        [DllImport("HPShared64.dll", EntryPoint = "MsgSendNotify", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern long MsgSendNotify64(IntPtr wParam, IntPtr lParam);
        [DllImport("HPShared64.dll", EntryPoint = "RegisterHIDDevice", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool RegisterHIDDevice64(ushort UsagePage, ushort Usage);
        [DllImport("HPShared64.dll", EntryPoint = "ActiveBraraTra", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool ActiveBraraTra64();
        /// <summary>
        /// The Vista volume and tone exports have 32- and 64-bit variants chosen by the platform
        /// flags, while the XP mixer exports exist only in the 32-bit volume library and are called
        /// only when OSVersionXPe is set.
        /// </summary>
        [DllImport("ShareVol32.dll", EntryPoint = "VistaGetMasterVolume", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint VistaGetMasterVolume32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaSetMasterVolume", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint VistaSetMasterVolume32(uint Value);
        [DllImport("ShareVol32.dll", EntryPoint = "VistaGetTrebleValue", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaGetTrebleValue32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaGetBassValue", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaGetBassValue32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaBassTrebleEnable", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool VistaBassTrebleEnable32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaBassTrebleRelease", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool VistaBassTrebleRelease32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaDecreaseTreble", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaDecreaseTreble32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaDecreaseBass", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaDecreaseBass32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaIncreaseTreble", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaIncreaseTreble32();
        [DllImport("ShareVol32.dll", EntryPoint = "VistaIncreaseBass", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaIncreaseBass32();
        [DllImport("ShareVol32.dll", EntryPoint = "XPInitMixer", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPInitMixer();
        [DllImport("ShareVol32.dll", EntryPoint = "XPReleaseMixer", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern object XPReleaseMixer();
        [DllImport("ShareVol32.dll", EntryPoint = "XPGetMasterVolume", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int XPGetMasterVolume();
        [DllImport("ShareVol32.dll", EntryPoint = "XPSetMasterVolume", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPSetMasterVolume(int SetVol);
        [DllImport("ShareVol32.dll", EntryPoint = "XPUpDownMasterVolume", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPUpDownMasterVolume(int Dif);
        [DllImport("ShareVol32.dll", EntryPoint = "XPGetMasterMute", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPGetMasterMute(bool GetMute);
        [DllImport("ShareVol32.dll", EntryPoint = "XPSetMasterMute", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPSetMasterMute(bool SetMute);
        [DllImport("ShareVol32.dll", EntryPoint = "XPReverseMasterMute", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPReverseMasterMute();
        [DllImport("ShareVol32.dll", EntryPoint = "XPInitMasterVolumeControl", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPInitMasterVolumeControl();
        [DllImport("ShareVol32.dll", EntryPoint = "XPInitMasterMuteControl", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool XPInitMasterMuteControl();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaGetMasterVolume", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint VistaGetMasterVolume64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaSetMasterVolume", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern uint VistaSetMasterVolume64(uint Value);
        [DllImport("ShareVol64.dll", EntryPoint = "VistaGetTrebleValue", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaGetTrebleValue64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaGetBassValue", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaGetBassValue64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaBassTrebleEnable", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool VistaBassTrebleEnable64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaBassTrebleRelease", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool VistaBassTrebleRelease64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaDecreaseTreble", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaDecreaseTreble64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaDecreaseBass", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaDecreaseBass64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaIncreaseTreble", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaIncreaseTreble64();
        [DllImport("ShareVol64.dll", EntryPoint = "VistaIncreaseBass", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int VistaIncreaseBass64();
        /// <summary>
        /// Used only for the disc tray request; the return buffer is passed by reference together
        /// with its length so the MCI call can write its reply into it.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int mciSendString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpstrCommand, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpstrReturnString, int uReturnLength, IntPtr hwndCallback);
        /// <summary>
        /// Declared with long parameters for every coordinate and flag argument.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetWindowPos", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern long SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, long x, long y, long cx, long cy, long wFlags);

        /// <summary>
        /// Copies the arguments into locals passed by reference, so the caller's own string
        /// variables are never replaced by the marshalled values. Either argument may be null,
        /// which FindWindow treats as matching any class or any title.
        /// </summary>
        private static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            return FindWindow(ref lpClassName, ref lpWindowName);
        }

        /// <summary>
        /// Same by-reference wrapping as the FindWindow overload; WndProc calls this on every
        /// message with one fixed string, and each call returns the same ID.
        /// </summary>
        private static uint RegisterWindowMessage(string sMsg)
        {
            return RegisterWindowMessage(ref sMsg);
        }

        /// <summary>
        /// Target type for each module XML file: XmlSerializer maps child elements onto these
        /// public fields by name. Three executable paths are tried in order, the image paths may be
        /// absolute or relative to the program folder, and the width and height set both the tile
        /// size and the menu window's layout.
        /// </summary>
        public struct MediaSmartModuleDataStructure
        {
            public string ModuleName;
            public string ClassName;
            public string ModuleExecutableFilePath1;
            public string ModuleExecutableFilePath2;
            public string ModuleExecutableFilePath3;
            /// <summary>
            /// Compared case-insensitively against NONE, UNIFORM, UNIFORMTOFILL and FILL; any other
            /// value leaves the tile's top image at Stretch.None.
            /// </summary>
            public string ModuleTileImageStretch;
            public string ModuleTileImageFileNormalPath;
            public string ModuleTileImageFileFocusedPath;
            public string ModuleTileImageFileClickedPath;
            public string ModuleTileBGImageFileNormalPath;
            public string ModuleTileBGImageFileFocusedPath;
            public string ModuleTileBGImageFileClickedPath;
            public string ModuleTileBGImageFileHoverPath;
            public string ModuleTileBGImageFileMotionPath;
            public string ModuleTileBGImageAppActivePath;
            /// <summary>
            /// Width and height are used exactly as given for the tile, rounded for its
            /// original-size fields, summed for the menu width and compared for the menu height.
            /// </summary>
            public double ModuleTileImageWidth;
            public double ModuleTileImageHeight;
        }

        /// <summary>
        /// Handlers are attached before InitializeComponent because the markup load raises
        /// Initialized, and MSServiceWindow_Initialized has to run at that moment, after Connect
        /// has filled the control fields.
        /// </summary>
        public ServiceWindow()
        {
            this.Closed += this.MSServiceWindow_Closed;
            this.Closing += this.MSServiceWindow_Closing;
            this.Initialized += this.MSServiceWindow_Initialized;
            this.Loaded += this.MSServiceWindow_Loaded;
            this.HWND_TOP = new System.IntPtr(0);
            this.HWND_BOTTOM = new System.IntPtr(1);
            this.HWND_TOPMOST = new System.IntPtr(-1);
            this.HWND_NOTOPMOST = new System.IntPtr(-2);
            this.SWP_SHOWWINDOW = 0x40;
            this.SWP_NOSIZE = 0x1;
            this.SWP_NOMOVE = 0x2;
            this.WS_EX_NOACTIVATE = 0x08000000;
            this.GWL_EXSTYLE = -20;

            // WndProc ignores every message until the end of BraraTraTileInitialize sets this to
            // true.
            this.InitializationComplete = false;

            // Loads the markup, which calls Connect for each named element and raises Initialized;
            // the whole startup sequence in MSServiceWindow_Initialized therefore runs inside this
            // call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the hook through the library that matches the platform; with neither platform
        /// flag set it does nothing.
        /// </summary>
        private void StopHook()
        {
            if (this.ThirtyTwoBitsPlatformFlag)
            {
                StopHook32();
            }
            else if (this.SixtyFourBitsPlatformFlag)
            {
                StopHook64();
            }
        }

        /// <summary>
        /// Cleanup after the window has closed: native hook and tone resources are released inside
        /// one try so a failure there is swallowed, and the menu and OSD windows are closed after
        /// it.
        /// </summary>
        private void MSServiceWindow_Closed(object sender, System.EventArgs e)
        {
            try
            {
                this.StopHook();
                // StopHook runs first, and an exception from it skips both ReleaseEQ and the XP
                // mixer release because all three share the same try block.
                this.ReleaseEQ();
                if (this.OSVersionXPe)
                {
                    XPReleaseMixer();
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // Outside the try, so an exception while closing the menu window propagates out of
            // this handler.
            this.BraraTraDialog.Close();

            // OSDDialog is null when the OSD was disabled at startup, hence the null-conditional
            // call.
            this.OSDDialog?.Close();

            this.Close();
        }

        private void MSServiceWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Startup sequence: classify the OS, detect a second copy and forward its switch, choose
        /// the 32- or 64-bit libraries and start the hook, set the startup path and theme, prepare
        /// the OSD, then build the tile menu and prepare the touch sound. Each later step reads
        /// fields that earlier steps set, so the order cannot be changed freely.
        /// </summary>
        private void MSServiceWindow_Initialized(object sender, System.EventArgs e)
        {
            this.InitializationComplete = false;

            IntPtr hWnd;
            long pos = -1;
            // Looks up a window titled MSServiceWindow; in a second copy this is the first copy's
            // window, and the same handle is later passed to StartHook. It is zero when no window
            // has that title.
            hWnd = FindWindow(null, "MSServiceWindow");

            this.OSVersionVista = false;
            this.OSVersionXPe = false;
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                this.OSVersionVista = true;
            }
            else if (System.Environment.OSVersion.Version.Major >= 5)
            {
                this.OSVersionXPe = true;
            }

            // Interaction.Command returns the arguments after the program name as one string;
            // every switch test upper-cases it and looks for a substring, so '/dvd' and '/DVD'
            // select the same request.
            string cmd = Interaction.Command();

            try
            {
                IntPtr MsgResult;
                // More than one process with this process's name means another copy is already
                // running; this copy then only forwards a request and ends.
                if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
                {
                    // Registered before posting so the number matches what the first copy's
                    // WndProc compares against. Without any switch the pair sent stays wParam 0,
                    // lParam 1, the menu toggle.
                    this.RegisteredMessage = RegisterWindowMessage("MEDIASMARTKBDINPUT");
                    IntPtr wParam = new IntPtr(0);
                    IntPtr lParam = new System.IntPtr(1);
                    // The switch tests run in a fixed order and each match overwrites the pair, so
                    // the last matching test wins: with '/DEBUG /DVD' the DEBUG pair (0, 2) is
                    // replaced by the DVD pair (1, 1).
                    pos = Strings.InStr(cmd.ToUpper(), "/DEBUG", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(0);
                        lParam = new System.IntPtr(2);
                    }

                    // A second copy started with /STOP sends (0, 3), which makes the first copy
                    // close its window and end its process.
                    pos = Strings.InStr(cmd.ToUpper(), "/STOP", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(0);
                        lParam = new System.IntPtr(3);
                    }

                    pos = Strings.InStr(cmd.ToUpper(), "/DVD", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(1);
                        lParam = new System.IntPtr(1);
                    }

                    pos = Strings.InStr(cmd.ToUpper(), "/MUSIC", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(1);
                        lParam = new System.IntPtr(2);
                    }

                    pos = Strings.InStr(cmd.ToUpper(), "/PHOTO", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(1);
                        lParam = new System.IntPtr(3);
                    }

                    pos = Strings.InStr(cmd.ToUpper(), "/VIDEO", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(1);
                        lParam = new System.IntPtr(4);
                    }

                    // '/TV' is matched as a substring, so any argument that contains it, such as
                    // '/TVGUIDE', also selects the TV pair (1, 5).
                    pos = Strings.InStr(cmd.ToUpper(), "/TV", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(1);
                        lParam = new System.IntPtr(5);
                    }

                    // Pair (1, 6) makes the first copy send the MCI command that opens the disc
                    // tray.
                    pos = Strings.InStr(cmd.ToUpper(), "/ODDOPEN", CompareMethod.Text);
                    if (pos > 0)
                    {
                        wParam = new System.IntPtr(1);
                        lParam = new System.IntPtr(6);
                    }

                    try
                    {
                        // Posted rather than sent, so this copy does not wait for the first copy
                        // to act before it ends.
                        MsgResult = SendMessage(hWnd, this.RegisteredMessage, wParam, new System.IntPtr((int)lParam));
                    }
                    catch (System.Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    // Terminates this second copy; none of the platform, OSD or menu setup below
                    // runs in it.
                    ProjectData.EndApp();
                }
                else
                {
                    // In the first copy '/STOP' simply ends the process, before the hook is
                    // started or any window is built.
                    pos = -1;
                    pos = Strings.InStr(cmd.ToUpper(), "/STOP", CompareMethod.Text);
                    if (pos > 0)
                    {
                        ProjectData.EndApp();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // If anything in the detection or posting throws, a message box reports it and
                // startup continues as though this were the first copy.
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Fail sending message to BraraTra.exe process");
                ProjectData.ClearProjectError();
            }

            this.SixtyFourBitsPlatformFlag = false;
            this.ThirtyTwoBitsPlatformFlag = false;
            // The existence of a Program Files (x86) folder on drive C is taken as the 64-bit
            // marker; a system installed on another drive gets the 32-bit flag and the 32-bit
            // libraries.
            if (Directory.Exists(@"C:\Program Files (x86)"))
            {
                this.SixtyFourBitsPlatformFlag = true;
                // The value StartHook returns is stored in RegisteredMessage and stays there until
                // WndProc overwrites it with the registered message ID.
                this.RegisteredMessage = StartHook64(hWnd.ToInt64(), false);
            }
            else
            {
                this.ThirtyTwoBitsPlatformFlag = true;
                this.RegisteredMessage = StartHook32(hWnd.ToInt64(), false);
            }

            // Module and theme paths depend on this directory, so it is set before the OSD and the
            // menu are prepared.
            this.ProgramStartupPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // The theme names the subfolder of Modules and Themes that supplies the module XML
            // files and the OSD background; with neither OS flag set it stays null.
            if (this.OSVersionVista)
            {
                this.Theme = "MediaSmart";
            }

            if (this.OSVersionXPe)
            {
                this.Theme = "QuickPlay";
            }

            this.OSDDisableFlag = false;

            // The presence of a fixed log file turns the OSD off entirely. Otherwise the OSD is
            // created now, while Theme and the platform flags are already set, and marked as not
            // yet shown.
            if (File.Exists(@"C:\hp\bin\logs\MSBraraTra.log"))
            {
                this.OSDDisableFlag = true;
            }
            else
            {
                this.OSDInitialize();
                // OSDActiveFlag false lets the first volume or tone message call Show on the OSD.
                this.OSDDialog.OSDActiveFlag = false;
            }

            // The dialog is created here so that BraraTraTileInitialize reuses it instead of
            // making its own.
            this.BraraTraDialog = new BraraTraDialog();
            // Builds the tile row and, as its last step, sets InitializationComplete so WndProc
            // starts acting on messages.
            this.BraraTraTileInitialize();

            try
            {
                // The sound is prepared after the menu is built. A failure here is swallowed and
                // leaves the player unset, and the touch code 20 branch then reports the resulting
                // exception in a message box.
                this.CapacitiveSoundWaveFilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\vol3.wav";
                this.CapacitiveSoundWavePlayer = new System.Media.SoundPlayer();
                this.CapacitiveSoundWavePlayer.SoundLocation = this.CapacitiveSoundWaveFilePath;
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Rebuilds the tile row from every XML file in Modules\&lt;Theme&gt;. Each file is parsed
        /// into a MediaSmartModuleDataStructure, the first of its three executable paths that
        /// exists on disk decides whether a tile is made, and each tile gets its images, size and
        /// launch path. The menu window is then sized from the tiles and centred on the primary
        /// screen. It runs at startup and before each menu opening, so it must stay repeatable.
        /// </summary>
        private void BraraTraTileInitialize()
        {
            if (this.BraraTraDialog == null)
            {
                this.BraraTraDialog = new BraraTraDialog();
            }

            // The menu window receives the platform flags and the fade effect names again on every
            // build.
            this.BraraTraDialog.OSSixtyFourBits = this.SixtyFourBitsPlatformFlag;
            this.BraraTraDialog.OSThirtyTwoBits = this.ThirtyTwoBitsPlatformFlag;

            this.BraraTraDialog.SMDialogFadeInEffect = "FadeIn";
            this.BraraTraDialog.SMDialogFadeOutEffect = "FadeOut";

            // Only files directly inside the theme folder are read. The same listing is taken
            // again for the loop below, and this first listing serves only to size ModuleData.
            System.Collections.ObjectModel.ReadOnlyCollection<string> ModuleXmlFile = MyWpfExtension.Computer.FileSystem.GetFiles(this.ProgramStartupPath + "\\Modules\\" + this.Theme, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*.xml");
            string MsgStr = "";
            MediaSmartModuleDataStructure[] ModuleData = new MediaSmartModuleDataStructure[ModuleXmlFile.Count];
            int X = 0;
            // Clearing the panel first makes each rebuild replace the previous tiles instead of
            // appending to them.
            this.BraraTraDialog.StackPanel1.Children.Clear();
            int TabIndex = 0;
            // ActualModuleHeight and ActualWidth accumulate over the tiles that are actually added
            // and become the menu window's size after the loop.
            double ActualModuleHeight = 0.0d;
            double ActualWidth = 0.0d;
            double LastIconWidth = 0.0d;
            string ModuleXmlFileFullPath;

            foreach (string currentModuleXmlFile in MyWpfExtension.Computer.FileSystem.GetFiles(this.ProgramStartupPath + "\\Modules\\" + this.Theme, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*.xml"))
            {
                ModuleXmlFileFullPath = currentModuleXmlFile;

                try
                {
                    MemoryStream xmlStrm = new MemoryStream();
                    DataSet MySet = new DataSet();
                    using StreamReader reader = new StreamReader(ModuleXmlFileFullPath, true);

                    // The file is read into a DataSet, written back to a memory stream without
                    // schema, and that stream is handed to XmlSerializer; any step that throws
                    // lands in the catch, which logs the message and moves on to the next file.
                    MySet.ReadXml(reader, XmlReadMode.InferSchema);
                    MsgStr = MsgStr + ModuleXmlFileFullPath + "\r\n";
                    MySet.WriteXml(xmlStrm, XmlWriteMode.IgnoreSchema);
                    XmlSerializer serializer = new XmlSerializer(typeof(MediaSmartModuleDataStructure));
                    // WriteXml leaves the stream position at the end, so it is rewound before
                    // deserializing.
                    xmlStrm.Seek(0, System.IO.SeekOrigin.Begin);
                    object DeserializedModule = serializer.Deserialize(xmlStrm);
                    // A null result stores a default struct whose strings are all null; its
                    // candidates then fail the existence test and no tile is made.
                    ModuleData[X] = DeserializedModule == null ? default(MediaSmartModuleDataStructure) : (MediaSmartModuleDataStructure)DeserializedModule;
                    string FilePath;
                    var IsExecutableFile = default(bool);
                    // Each candidate is cut at its first ' /' to drop arguments before the
                    // existence test, but the full string is kept. For 'C:\P\dvd.exe /play', InStr
                    // finds ' /' at position 13, Mid keeps the first 12 characters 'C:\P\dvd.exe',
                    // and if that file exists the launch path stored is still 'C:\P\dvd.exe
                    // /play'.
                    string NewPath = ModuleData[X].ModuleExecutableFilePath1;
                    FilePath = NewPath;
                    if (Strings.InStr(FilePath, " /", CompareMethod.Binary) > 0)
                    {
                        FilePath = Strings.Mid(NewPath, 1, Strings.InStr(NewPath, " /", CompareMethod.Binary) - 1);
                    }

                    // File.Exists returns false for a null or empty path, so an absent element
                    // simply moves the search on to the next candidate; path 2 and then path 3 are
                    // tried only when the earlier file is missing.
                    IsExecutableFile = File.Exists(FilePath);
                    if (IsExecutableFile == false)
                    {
                        NewPath = ModuleData[X].ModuleExecutableFilePath2;
                        FilePath = NewPath;
                        if (Strings.InStr(FilePath, " /", CompareMethod.Binary) > 0)
                        {
                            FilePath = Strings.Mid(NewPath, 1, Strings.InStr(NewPath, " /", CompareMethod.Binary) - 1);
                        }

                        IsExecutableFile = File.Exists(FilePath);
                        if (IsExecutableFile == false)
                        {
                            NewPath = ModuleData[X].ModuleExecutableFilePath3;
                            FilePath = NewPath;
                            if (Strings.InStr(FilePath, " /", CompareMethod.Binary) > 0)
                            {
                                FilePath = Strings.Mid(NewPath, 1, Strings.InStr(NewPath, " /", CompareMethod.Binary) - 1);
                            }

                            IsExecutableFile = File.Exists(FilePath);
                        }
                    }

                    // Modules whose three candidates all miss get no tile. TabIndex counts tiles
                    // started so far, so the first tile gets 1.
                    if (IsExecutableFile == true)
                    {
                        TabIndex = TabIndex + 1;
                        // Five module names map to the launch paths that WndProc's wParam 1
                        // requests use; any other name still gets a tile but no launch request.
                        switch (ModuleData[X].ModuleName ?? "")
                        {
                            case "IXVEVO MediaSmart DVD":
                                {
                                    this.DVDExecuteItemFullFilePath = NewPath;
                                    break;
                                }

                            case "IXVEVO MediaSmart Music":
                                {
                                    this.MUSICExecuteItemFullFilePath = NewPath;
                                    break;
                                }

                            case "IXVEVO MediaSmart Photo":
                                {
                                    this.PHOTOExecuteItemFullFilePath = NewPath;
                                    break;
                                }

                            case "IXVEVO MediaSmart Video":
                                {
                                    this.VIDEOExecuteItemFullFilePath = NewPath;
                                    break;
                                }

                            case "IXVEVO MediaSmart TV":
                                {
                                    this.TVExecuteItemFullFilePath = NewPath;
                                    break;
                                }
                        }

                        string TileImageStretch = ModuleData[X].ModuleTileImageStretch;
                        string TileImageNormalFilePath = ModuleData[X].ModuleTileImageFileNormalPath;

                        // A path containing ':\' is kept as absolute. Otherwise a leading '.\' is
                        // dropped and the rest is joined to ProgramStartupPath: with 'C:\App' as
                        // startup folder, '.\img\a.png' and 'img\a.png' both become
                        // 'C:\App\img\a.png'. Every image path below goes through the same rule.
                        if (Strings.InStr(TileImageNormalFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileImageNormalFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileImageNormalFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileImageNormalFilePath, 3);
                            }
                            else
                            {
                                TileImageNormalFilePath = this.ProgramStartupPath + "\\" + TileImageNormalFilePath;
                            }
                        }

                        string TileImageFocusedFilePath = ModuleData[X].ModuleTileImageFileFocusedPath;

                        if (Strings.InStr(TileImageFocusedFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileImageFocusedFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileImageFocusedFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileImageFocusedFilePath, 3);
                            }
                            else
                            {
                                TileImageFocusedFilePath = this.ProgramStartupPath + "\\" + TileImageFocusedFilePath;
                            }
                        }

                        string TileImageClickedFilePath = ModuleData[X].ModuleTileImageFileClickedPath;

                        if (Strings.InStr(TileImageClickedFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileImageClickedFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileImageClickedFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileImageClickedFilePath, 3);
                            }
                            else
                            {
                                TileImageClickedFilePath = this.ProgramStartupPath + "\\" + TileImageClickedFilePath;
                            }
                        }

                        string TileBGImageNormalFilePath = ModuleData[X].ModuleTileBGImageFileNormalPath;

                        if (Strings.InStr(TileBGImageNormalFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileBGImageNormalFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileBGImageNormalFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileBGImageNormalFilePath, 3);
                            }
                            else
                            {
                                TileBGImageNormalFilePath = this.ProgramStartupPath + "\\" + TileBGImageNormalFilePath;
                            }
                        }

                        string TileBGImageFocusedFilePath = ModuleData[X].ModuleTileBGImageFileFocusedPath;

                        if (Strings.InStr(TileBGImageFocusedFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileBGImageFocusedFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileBGImageFocusedFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileBGImageFocusedFilePath, 3);
                            }
                            else
                            {
                                TileBGImageFocusedFilePath = this.ProgramStartupPath + "\\" + TileBGImageFocusedFilePath;
                            }
                        }

                        string TileBGImageClickedFilePath = ModuleData[X].ModuleTileBGImageFileClickedPath;

                        if (Strings.InStr(TileBGImageClickedFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileBGImageClickedFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileBGImageClickedFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileBGImageClickedFilePath, 3);
                            }
                            else
                            {
                                TileBGImageClickedFilePath = this.ProgramStartupPath + "\\" + TileBGImageClickedFilePath;
                            }
                        }

                        string TileBGImageHoverFilePath = ModuleData[X].ModuleTileBGImageFileHoverPath;

                        if (Strings.InStr(TileBGImageHoverFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileBGImageHoverFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileBGImageHoverFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileBGImageHoverFilePath, 3);
                            }
                            else
                            {
                                TileBGImageHoverFilePath = this.ProgramStartupPath + "\\" + TileBGImageHoverFilePath;
                            }
                        }

                        string TileBGImageMotionFilePath = ModuleData[X].ModuleTileBGImageFileMotionPath;

                        if (Strings.InStr(TileBGImageMotionFilePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileBGImageMotionFilePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileBGImageMotionFilePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileBGImageMotionFilePath, 3);
                            }
                            else
                            {
                                TileBGImageMotionFilePath = this.ProgramStartupPath + "\\" + TileBGImageMotionFilePath;
                            }
                        }

                        string TileBGImageAppActivePath = ModuleData[X].ModuleTileBGImageAppActivePath;

                        if (Strings.InStr(TileBGImageAppActivePath, ":\\", CompareMethod.Text) == 0)
                        {
                            if (Strings.InStr(TileBGImageAppActivePath, ".\\", CompareMethod.Text) == 1)
                            {
                                TileBGImageAppActivePath = this.ProgramStartupPath + "\\" + Strings.Mid(TileBGImageAppActivePath, 3);
                            }
                            else
                            {
                                TileBGImageAppActivePath = this.ProgramStartupPath + "\\" + TileBGImageAppActivePath;
                            }
                        }

                        // Each BitmapImage gets its UriSource between BeginInit and EndInit. Any
                        // exception from here on sends the module to the catch after TabIndex and
                        // the launch path were already updated, so no tile is added and the next
                        // tile's TabIndex skips a number: if the second module fails, the tiles
                        // get 1 and 3.
                        BraraTraTileImage TileViewItem = new BraraTraTileImage();
                        // The tile copies RegisteredMessage as it stands now: the StartHook result
                        // during the startup build, the registered message ID during a rebuild
                        // started from WndProc.
                        TileViewItem.RegisteredMessage = this.RegisteredMessage;
                        TileViewItem.TileImageNormalFile.BeginInit();
                        TileViewItem.TileImageNormalFile.UriSource = new Uri(TileImageNormalFilePath);
                        TileViewItem.TileImageNormalFile.EndInit();
                        TileViewItem.TileImageFocusedFile.BeginInit();
                        TileViewItem.TileImageFocusedFile.UriSource = new Uri(TileImageFocusedFilePath);
                        TileViewItem.TileImageFocusedFile.EndInit();
                        TileViewItem.TileImageClickedFile.BeginInit();
                        TileViewItem.TileImageClickedFile.UriSource = new Uri(TileImageClickedFilePath);
                        TileViewItem.TileImageClickedFile.EndInit();
                        // The current background starts as the normal background; the menu toggle
                        // in WndProc switches it, and BGImage, to the active-app image when the
                        // module's window is found.
                        TileViewItem.TileImageCurrentNormalFile.BeginInit();
                        TileViewItem.TileImageCurrentNormalFile.UriSource = new Uri(TileBGImageNormalFilePath);
                        TileViewItem.TileImageCurrentNormalFile.EndInit();
                        TileViewItem.TileBGImageNormalFile.BeginInit();
                        TileViewItem.TileBGImageNormalFile.UriSource = new Uri(TileBGImageNormalFilePath);
                        TileViewItem.TileBGImageNormalFile.EndInit();
                        TileViewItem.TileBGImageFocusedFile.BeginInit();
                        TileViewItem.TileBGImageFocusedFile.UriSource = new Uri(TileBGImageFocusedFilePath);
                        TileViewItem.TileBGImageFocusedFile.EndInit();
                        TileViewItem.TileBGImageClickedFile.BeginInit();
                        TileViewItem.TileBGImageClickedFile.UriSource = new Uri(TileBGImageClickedFilePath);
                        TileViewItem.TileBGImageClickedFile.EndInit();
                        TileViewItem.TileBGImageHoverFile.BeginInit();
                        TileViewItem.TileBGImageHoverFile.UriSource = new Uri(TileBGImageHoverFilePath);
                        TileViewItem.TileBGImageHoverFile.EndInit();
                        TileViewItem.TileBGImageMotionFile.BeginInit();
                        TileViewItem.TileBGImageMotionFile.UriSource = new Uri(TileBGImageMotionFilePath);
                        TileViewItem.TileBGImageMotionFile.EndInit();
                        TileViewItem.TileBGImageActiveAppFile.BeginInit();
                        TileViewItem.TileBGImageActiveAppFile.UriSource = new Uri(TileBGImageAppActivePath);
                        TileViewItem.TileBGImageActiveAppFile.EndInit();
                        TileViewItem.TileAppExecuteFilePath = NewPath;
                        // The original-size fields get the sizes rounded to whole numbers, while
                        // Width and Height keep the exact values from the XML.
                        TileViewItem.TileOriginalSizeHeight = (long)Math.Round(ModuleData[X].ModuleTileImageHeight);
                        TileViewItem.TileOriginalSizeWidth = (long)Math.Round(ModuleData[X].ModuleTileImageWidth);
                        TileViewItem.Width = ModuleData[X].ModuleTileImageWidth;
                        TileViewItem.Height = ModuleData[X].ModuleTileImageHeight;
                        // TileAppName and TileAppClassName are the window title and class that
                        // WndProc and ModuleTile use to find a running copy of the module.
                        TileViewItem.TileAppName = ModuleData[X].ModuleName;
                        TileViewItem.TileAppClassName = ModuleData[X].ClassName;
                        TileViewItem.ExecuteReturn = 0;
                        TileViewItem.BGImage.Source = TileViewItem.TileBGImageNormalFile;
                        TileViewItem.TopImage.Source = TileViewItem.TileImageNormalFile;
                        TileViewItem.MotionImage.Source = TileViewItem.TileBGImageMotionFile;
                        TileViewItem.TopImage.Stretch = System.Windows.Media.Stretch.None;
                        // For 'uniformToFill' ToUpper gives 'UNIFORMTOFILL' and the top image
                        // stretches uniformly to fill. An absent stretch element leaves the string
                        // null, so ToUpper throws before the tile is added and the module goes to
                        // the catch.
                        switch (TileImageStretch.ToUpper() ?? "")
                        {
                            case "NONE":
                                {
                                    TileViewItem.TopImage.Stretch = System.Windows.Media.Stretch.None;
                                    break;
                                }

                            case "UNIFORM":
                                {
                                    TileViewItem.TopImage.Stretch = System.Windows.Media.Stretch.Uniform;
                                    break;
                                }

                            case "UNIFORMTOFILL":
                                {
                                    TileViewItem.TopImage.Stretch = System.Windows.Media.Stretch.UniformToFill;
                                    break;
                                }

                            case "FILL":
                                {
                                    TileViewItem.TopImage.Stretch = System.Windows.Media.Stretch.Fill;
                                    break;
                                }
                        }

                        // Tiles are added in file listing order, and their TabIndex follows that
                        // order starting at 1.
                        TileViewItem.TabIndex = TabIndex;
                        this.BraraTraDialog.StackPanel1.Children.Add(TileViewItem);
                        // Only tiles numbered 1 to 6 add to the width, so the menu is sized for at
                        // most six tiles: eight tiles 150 wide give a width of 900, not 1200.
                        if (TabIndex < 7)
                        {
                            ActualWidth = ActualWidth + ModuleData[X].ModuleTileImageWidth;
                        }

                        if (TabIndex == 1)
                        {
                            LastIconWidth = ModuleData[X].ModuleTileImageWidth;
                        }

                        // The tallest tile decides the menu height, so tiles of 120 and 140 make
                        // the menu 140 high.
                        if (ModuleData[X].ModuleTileImageHeight > ActualModuleHeight)
                        {
                            ActualModuleHeight = ModuleData[X].ModuleTileImageHeight;
                        }

                        // The per-tile log entries go to TextBox1 after the loop and can be read
                        // whenever this window is shown.
                        MsgStr = MsgStr + "ModuleName(" + X + "):" + ModuleData[X].ModuleName + "\r\n";
                        MsgStr = MsgStr + "ModuleExecutableFilePath1(" + X + "):" + ModuleData[X].ModuleExecutableFilePath1 + "\r\n";
                        MsgStr = MsgStr + "ModuleExecutableFilePath2(" + X + "):" + ModuleData[X].ModuleExecutableFilePath2 + "\r\n";
                        MsgStr = MsgStr + "ModuleExecutableFilePath3(" + X + "):" + ModuleData[X].ModuleExecutableFilePath3 + "\r\n";
                        MsgStr = MsgStr + "ModuleTileImageFileNormalPath(" + X + "):" + ModuleData[X].ModuleTileImageStretch + "\r\n";
                        MsgStr = MsgStr + "ModuleTileImageFileNormalPath(" + X + "):" + ModuleData[X].ModuleTileImageFileNormalPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileImageFileFocusedPath(" + X + "):" + ModuleData[X].ModuleTileImageFileFocusedPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileImageFileClickedPath(" + X + "):" + ModuleData[X].ModuleTileImageFileClickedPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileBGImageFileNormalPath(" + X + "):" + ModuleData[X].ModuleTileBGImageFileNormalPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileBGImageFileFocusedPath(" + X + "):" + ModuleData[X].ModuleTileBGImageFileFocusedPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileBGImageFileClickedPath(" + X + "):" + ModuleData[X].ModuleTileBGImageFileClickedPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileBGImageFileHoverPath(" + X + "):" + ModuleData[X].ModuleTileBGImageFileHoverPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileBGImageFileMotionPath(" + X + "):" + ModuleData[X].ModuleTileBGImageFileMotionPath + "\r\n";
                        MsgStr = MsgStr + "ModuleTileImageHeight(" + X + "):" + ModuleData[X].ModuleTileImageHeight + "\r\n";
                        MsgStr = MsgStr + "ModuleTileImageWidth(" + X + "):" + ModuleData[X].ModuleTileImageWidth + "\r\n";
                    }

                    xmlStrm.Close();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // One bad file only adds its exception message to the log; the loop continues
                    // with the next file.
                    MsgStr = MsgStr + ex.Message + "\r\n";
                    ProjectData.ClearProjectError();
                }
            }

            // Example: three tiles 200 wide and up to 150 high give a 600 by 150 window. If
            // FullPrimaryScreenWidth and FullPrimaryScreenHeight are 1920 and 1080, it is placed
            // at left 660 and top 465. With no tiles both sizes are 0 and the window's corner sits
            // at the screen centre.
            this.BraraTraDialog.ScrollViewer1.MaxWidth = ActualWidth;
            this.BraraTraDialog.Width = ActualWidth;
            this.BraraTraDialog.Height = ActualModuleHeight;

            double centerTop = System.Windows.SystemParameters.FullPrimaryScreenHeight / 2.0d;
            double centerLeft = System.Windows.SystemParameters.FullPrimaryScreenWidth / 2.0d;
            this.BraraTraDialog.Left = centerLeft - (ActualWidth / 2.0d);
            this.BraraTraDialog.Top = centerTop - (ActualModuleHeight / 2.0d);

            // The accumulated log is appended, so every rebuild adds another block of entries to
            // TextBox1.
            this.TextBox1.Text += MsgStr;

            // FirstTimeShow is handed to the menu window before InitializationComplete opens
            // WndProc to requests.
            this.BraraTraDialog.FirstTimeShow = true;
            this.InitializationComplete = true;
        }

        /// <summary>
        /// Runs once the window exists: the menu window is hidden, this window is shown only for
        /// /DEBUG, WndProc is attached to the window's message source, and the HID device is
        /// registered through the library that matches the platform.
        /// </summary>
        private void MSServiceWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Hide();

            if (Strings.InStr(Interaction.Command().ToUpper(), "/DEBUG", CompareMethod.Text) > 0)
            {
                this.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.Hide();
            }

            // The window handle exists by the time Loaded fires, which lets the hook be attached
            // here; if AddHook fails the exception is swallowed and WndProc never receives any
            // message.
            WindowInteropHelper wih = new WindowInteropHelper(this);
            HwndSource source = HwndSource.FromHwnd(wih.Handle);
            try
            {
                source.AddHook(new HwndSourceHook(this.WndProc));
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            if (this.ThirtyTwoBitsPlatformFlag)
            {
                try
                {
                    // The boolean result is turned into a string and dropped, and an exception is
                    // swallowed, so the outcome of the registration is never reported.
                    RegisterHIDDevice32(0xFFBC, 0x88).ToString();
                }
                catch (System.Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }

            if (this.SixtyFourBitsPlatformFlag)
            {
                try
                {
                    RegisterHIDDevice64(0xFFBC, 0x88).ToString();
                }
                catch (System.Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Message hook on this window. Each message first refreshes two window lookups, the
        /// registered message ID and the orientation flag, then dispatches: raw HID reports, resume
        /// notices, and the registered message whose wParam groups requests into menu control (0),
        /// module launch (1), mute (173), volume steps (174, 175) and touch-panel codes (255).
        /// </summary>
        public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Before the first build completes every message passes through untouched, including
            // any request posted by a second copy during startup.
            if (this.InitializationComplete)
            {
                bool braraTraIsMaxWithFlg = false;
                IntPtr CurrentWindow;
                CurrentWindow = new System.IntPtr(0);

                double currentScreenHeight;
                double currentScreenWidth;
                IntPtr parentWindow;
                IntPtr eHomeWindow;
                // Both windows are looked up by class on every message; a present eHomeWindow
                // blocks the menu, module launches and the OSD, and a present parentWindow blocks
                // the OSD.
                eHomeWindow = FindWindow("eHome Render Window", null);
                parentWindow = FindWindow("WMPlayerApp", null);
                // Registering the same string again returns the same number, so this guarantees
                // that RegisteredMessage holds the message ID rather than the StartHook result
                // before the default branch compares against it.
                this.RegisteredMessage = RegisterWindowMessage("MEDIASMARTKBDINPUT");
                braraTraIsMaxWithFlg = false;
                currentScreenHeight = System.Windows.SystemParameters.FullPrimaryScreenHeight;
                currentScreenWidth = System.Windows.SystemParameters.FullPrimaryScreenWidth;
                // Portrait orientation, where height exceeds width, matters only to the menu
                // request, which then shows a warning instead of the menu.
                if (currentScreenHeight > currentScreenWidth)
                {
                    braraTraIsMaxWithFlg = true;
                }

                switch (msg)
                {
                    case (int)WindowsMessagingDefine.WM_INPUT:
                        {
                            // dwSize starts at 0 and the first call, with a zero buffer, writes
                            // the packet size into it; the buffer is then allocated at that size
                            // and filled by the second call.
                            uint dwSize = 0;
                            uint headerSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(RAWINPUTHEADER));
                            try
                            {
                                GetRawInputData(lParam, (uint)WindowsMessagingDefine.RID_INPUT, new System.IntPtr(0), ref dwSize, headerSize);

                                var size = (int)dwSize;
                                IntPtr pData = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);

                                if (pData != new System.IntPtr(0))
                                {
                                    uint res = GetRawInputData(lParam, (uint)WindowsMessagingDefine.RID_INPUT, pData, ref dwSize, headerSize);
                                    // The second call returns the number of bytes copied; any
                                    // other count skips parsing, though the buffer is still freed
                                    // afterwards.
                                    if (res == dwSize)
                                    {
                                        RAWINPUT raw = new RAWINPUT();
                                        object RawInputObj = System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(RAWINPUT));
                                        if (RawInputObj != null)
                                        {
                                            raw = (RAWINPUT)RawInputObj;
                                        }

                                        // Only HID packets are parsed; keyboard and mouse raw
                                        // input falls through without action.
                                        if (raw.header.dwType == (int)WindowsMessagingDefine.RIM_TYPEHID)
                                        {
                                            // Report bytes are read from one byte past the
                                            // marshalled RAWINPUT size, 33 bytes in with 8-byte
                                            // pointers and 25 with 4-byte pointers, and dwSizeHid
                                            // minus one bytes are copied into an array of
                                            // dwSizeHid plus one. With dwSizeHid 3 the array holds
                                            // 4 bytes and 2 are copied; with dwSizeHid 0 the count
                                            // is -1, Marshal.Copy throws, and the outer catch
                                            // shows its message.
                                            byte[] bRawData = new byte[(raw.hid.dwSizeHid + 1)];
                                            long hidDataAddress = pData.ToInt64() + (System.Runtime.InteropServices.Marshal.SizeOf(typeof(RAWINPUT)) + 1);
                                            System.IntPtr hidDataPtr = new System.IntPtr(hidDataAddress);
                                            System.Runtime.InteropServices.Marshal.Copy(hidDataPtr, bRawData, 0, (raw.hid.dwSizeHid - 1));
                                            // Byte 0 is OR-ed with byte 1 times 512: bytes 0x24
                                            // and 0x00 give 0x24, the DVD menu code, while bytes
                                            // 0x24 and 0x01 give 0x224, which matches no branch.
                                            int rawInputCode = bRawData[0] | (bRawData[1] * 512);
                                            switch (rawInputCode)
                                            {
                                                // Posts the menu toggle pair (0, 1) to the window
                                                // titled MSServiceWindow, so the request returns to
                                                // this method later as the registered message.
                                                case (int)WindowsMessagingDefine.RAWINPUT_OEM1:
                                                    {
                                                        IntPtr Hwnd = FindWindow(null, "MSServiceWindow");
                                                        wParam = new System.IntPtr(0);
                                                        lParam = new System.IntPtr(1);
                                                        try
                                                        {
                                                            if (this.InitializationComplete)
                                                            {
                                                                IntPtr MsgResult = SendMessage(Hwnd, this.RegisteredMessage, wParam, new System.IntPtr((int)lParam));
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ProjectData.SetProjectError(ex);
                                                            ProjectData.ClearProjectError();
                                                        }

                                                        break;
                                                    }

                                                // Only while the menu reports itself active, a
                                                // key-down and then a key-up with the fixed codes
                                                // shown are posted to the window titled SMDialog;
                                                // the RCW2 branch does the same with its own pair of
                                                // codes.
                                                case (int)WindowsMessagingDefine.RAWINPUT_RCW1:
                                                    {
                                                        if (this.BraraTraDialog.SMDialogActive == true)
                                                        {
                                                            try
                                                            {
                                                                IntPtr hWnd = FindWindow(null, "SMDialog");
                                                                IntPtr MsgResult;
                                                                wParam = new System.IntPtr(39);
                                                                lParam = new System.IntPtr(21823489);
                                                                MsgResult = SendMessage(hWnd, (uint)WindowsMessagingDefine.WM_KEYDOWN, wParam, new System.IntPtr((int)lParam));
                                                                lParam = new System.IntPtr(-1051918335);
                                                                MsgResult = SendMessage(hWnd, (uint)WindowsMessagingDefine.WM_KEYUP, wParam, new System.IntPtr((int)lParam));
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                ProjectData.SetProjectError(ex);
                                                                ProjectData.ClearProjectError();
                                                            }
                                                        }

                                                        break;
                                                    }

                                                case (int)WindowsMessagingDefine.RAWINPUT_RCW2:
                                                    {
                                                        if (this.BraraTraDialog.SMDialogActive == true)
                                                        {
                                                            try
                                                            {
                                                                IntPtr hWnd = FindWindow(null, "SMDialog");
                                                                IntPtr MsgResult;
                                                                wParam = new System.IntPtr(37);
                                                                lParam = new System.IntPtr(21692417);
                                                                MsgResult = SendMessage(hWnd, (uint)WindowsMessagingDefine.WM_KEYDOWN, wParam, new System.IntPtr((int)lParam));
                                                                lParam = new System.IntPtr(-1052049407);
                                                                MsgResult = SendMessage(hWnd, (uint)WindowsMessagingDefine.WM_KEYUP, wParam, new System.IntPtr((int)lParam));
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                ProjectData.SetProjectError(ex);
                                                                ProjectData.ClearProjectError();
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Posts pair (1, 5), the TV launch request, to the
                                                // window titled MSServiceWindow.
                                                case (int)WindowsMessagingDefine.RAWINPUT_OEM3:
                                                    {
                                                        IntPtr Hwnd = FindWindow(null, "MSServiceWindow");
                                                        wParam = new System.IntPtr(1);
                                                        lParam = new System.IntPtr(5);
                                                        try
                                                        {
                                                            IntPtr MsgResult = SendMessage(Hwnd, this.RegisteredMessage, wParam, new System.IntPtr((int)lParam));
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ProjectData.SetProjectError(ex);
                                                            ProjectData.ClearProjectError();
                                                        }

                                                        break;
                                                    }

                                                // Posts pair (1, 1), the DVD launch request, to the
                                                // window titled MSServiceWindow.
                                                case (int)WindowsMessagingDefine.RAWINPUT_DVDMENU:
                                                    {
                                                        IntPtr Hwnd = FindWindow(null, "MSServiceWindow");
                                                        wParam = new System.IntPtr(1);
                                                        lParam = new System.IntPtr(1);
                                                        try
                                                        {
                                                            IntPtr MsgResult = SendMessage(Hwnd, this.RegisteredMessage, wParam, new System.IntPtr((int)lParam));
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ProjectData.SetProjectError(ex);
                                                            ProjectData.ClearProjectError();
                                                        }

                                                        break;
                                                    }
                                            }
                                        }
                                    }

                                    // The free sits outside the size check, so the buffer is
                                    // released whether or not the packet was parsed.
                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pData);
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                // Any failure in raw input handling is shown to the user in a
                                // message box with the exception text.
                                Interaction.MsgBox(ex.Message);
                                ProjectData.ClearProjectError();
                            }

                            break;
                        }

                    // Only the two resume notices are handled, and only on XP: the menu is marked
                    // inactive and the toggle pair (0, 1) is posted, so the toggle then takes its
                    // opening branch and the menu appears after resume.
                    case (int)WindowsMessagingDefine.WM_POWERBROADCAST:
                        {
                            int PBT_APMRESUMEAUTOMATIC = 0x12;
                            int PBT_APMRESUMESUSPEND = 0x7;
                            if (wParam == (System.IntPtr)PBT_APMRESUMEAUTOMATIC)
                            {
                                if (this.OSVersionXPe)
                                {
                                    IntPtr Hwnd = FindWindow(null, "MSServiceWindow");
                                    wParam = new System.IntPtr(0);
                                    lParam = new System.IntPtr(1);
                                    try
                                    {
                                        // Clearing SMDialogActive first makes the posted toggle
                                        // open the menu instead of fading out a menu that was open
                                        // before suspend.
                                        this.BraraTraDialog.SMDialogActive = false;
                                        IntPtr MsgResult = SendMessage(Hwnd, RegisteredMessage, wParam, new System.IntPtr((int)lParam));
                                    }
                                    catch (System.Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                    }
                                }
                            }
                            else if (wParam == (System.IntPtr)PBT_APMRESUMESUSPEND)
                            {
                                if (this.OSVersionXPe)
                                {
                                    IntPtr Hwnd = FindWindow(null, "MSServiceWindow");
                                    wParam = new System.IntPtr(0);
                                    lParam = new System.IntPtr(1);
                                    try
                                    {
                                        this.BraraTraDialog.SMDialogActive = false;
                                        IntPtr MsgResult = SendMessage(Hwnd, RegisteredMessage, wParam, new System.IntPtr((int)lParam));
                                    }
                                    catch (System.Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                    }
                                }
                            }

                            break;
                        }

                    // Listed so these messages take no action here and never reach the registered
                    // message test in the default branch.
                    case (int)WindowsMessagingDefine.WM_APPCOMMAND:
                    case (int)WindowsMessagingDefine.WM_KEYUP:
                    case (int)WindowsMessagingDefine.WM_KEYDOWN:
                    case (int)WindowsMessagingDefine.WM_ACTIVATEAPP:
                        {
                            break;
                        }

                    default:
                        {
                            // Registered message numbers lie between 0xC000 and 0xFFFF, so the
                            // checked conversion to int fits. Only this message carries requests:
                            // wParam picks the group and lParam the action within it.
                            if (msg == checked((int)this.RegisteredMessage))
                            {
                                StackPanel TilePanel = new StackPanel();
                                BraraTraTileImage TileImageObj = new BraraTraTileImage();
                                switch (wParam.ToInt64())
                                {
                                    case 0:
                                        {
                                            switch (lParam.ToInt64())
                                            {
                                                // Menu toggle: nothing happens while eHomeWindow is
                                                // present; when the menu is active it fades out,
                                                // otherwise it is rebuilt, running modules are
                                                // marked, and it is shown and faded in.
                                                case 1:
                                                    {
                                                        if (this.InitializationComplete)
                                                        {
                                                            if (!(braraTraIsMaxWithFlg == true))
                                                            {
                                                                if ((eHomeWindow == IntPtr.Zero))
                                                                {
                                                                    if ((this.BraraTraDialog.SMDialogActive == true))
                                                                    {
                                                                        BraraTraDialog.SMDialogFadeOut();
                                                                    }
                                                                    else
                                                                    {
                                                                        // The row is rebuilt from disk before each opening.
                                                                        // Then every tile whose app window is found by class
                                                                        // and title gets the active-app background; a tile
                                                                        // with neither is not looked up, as any window matches.
                                                                        this.BraraTraTileInitialize();
                                                                        TilePanel = BraraTraDialog.StackPanel1;
                                                                        // With no tiles LastIdx is -1 and the loop body
                                                                        // never runs.
                                                                        long LastIdx = checked(TilePanel.Children.Count - 1L);
                                                                        for (long AppIdx = 0L; AppIdx <= LastIdx; AppIdx = checked(AppIdx + 1L))
                                                                        {
                                                                            var AppHWnd = System.IntPtr.Zero;
                                                                            TileImageObj = (BraraTraTileImage)TilePanel.Children[(int)AppIdx];
                                                                            AppHWnd = TileImageObj.TileAppClassName == null && TileImageObj.TileAppName == null ? IntPtr.Zero : FindWindow(TileImageObj.TileAppClassName, TileImageObj.TileAppName);
                                                                            if (AppHWnd != IntPtr.Zero)
                                                                            {
                                                                                // Tiles were freshly built just above, so only
                                                                                // modules whose window is found now get the
                                                                                // active-app background; nothing carries over from
                                                                                // an earlier opening.
                                                                                TileImageObj.TileImageCurrentNormalFile = TileImageObj.TileBGImageActiveAppFile;
                                                                                TileImageObj.BGImage.Source = TileImageObj.TileBGImageActiveAppFile;
                                                                            }

                                                                            TilePanel.Children[(int)AppIdx] = TileImageObj;
                                                                        }

                                                                        // The panel assigned back is the same panel,
                                                                        // carrying the tile changes made in the loop.
                                                                        BraraTraDialog.StackPanel1 = TilePanel;
                                                                        BraraTraDialog.Show();
                                                                        BraraTraDialog.SMDialogFadeIn();
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // In portrait orientation this warning is the only
                                                                // effect of the request; the menu is neither shown
                                                                // nor hidden.
                                                                Interaction.MsgBox("Warning: MediaSmart is not optimized for this screen orientation and will now close", MsgBoxStyle.Exclamation);
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Shows this window, the same result /DEBUG gives at
                                                // load.
                                                case 2:
                                                    {
                                                        this.Visibility = System.Windows.Visibility.Visible;
                                                        this.Show();

                                                        break;
                                                    }

                                                // Closing raises Closed, which stops the hook and
                                                // releases the tone and mixer resources, and EndApp
                                                // then terminates the process.
                                                case 3:
                                                    {
                                                        this.Show();
                                                        this.Close();
                                                        ProjectData.EndApp();
                                                        break;
                                                    }

                                                // Fades the menu out without checking whether it is
                                                // currently active.
                                                case 4:
                                                    {
                                                        BraraTraDialog.SMDialogFadeOut();
                                                        break;
                                                    }
                                            }

                                            break;
                                        }

                                    // Launch requests: lParam 1 to 5 for DVD, music, photo, video
                                    // and TV, and 6 for the disc tray. Each module launch runs
                                    // only when its stored command is non-empty and eHomeWindow is
                                    // absent; if a window with the tile's class and the module's
                                    // title exists it is activated and restored, otherwise the
                                    // stored command is started.
                                    case 1:
                                        {
                                            int ProcessId;
                                            switch (lParam.ToInt64())
                                            {
                                                case 1:
                                                    {
                                                        // CompareString treats null as an empty string, so a
                                                        // module never found on disk compares equal to ""
                                                        // and nothing is started.
                                                        if (Operators.CompareString(this.DVDExecuteItemFullFilePath, "", false) != 0)
                                                        {
                                                            if ((eHomeWindow == IntPtr.Zero))
                                                            {
                                                                try
                                                                {
                                                                    // The tile supplies only the class name for the
                                                                    // window search; the title searched for is the
                                                                    // module name itself.
                                                                    TileImageObj = this.ModuleTile("IXVEVO MediaSmart DVD");
                                                                    // The test is a substring match on the upper-cased
                                                                    // command, so 'C:\X\play.bat /a' counts as a batch
                                                                    // file and is started hidden, while any other
                                                                    // command is started with normal focus.
                                                                    if (Strings.InStr(this.DVDExecuteItemFullFilePath.ToUpper(), ".BAT", CompareMethod.Binary) > 0)
                                                                    {
                                                                        var dvdHWnd = default(IntPtr);
                                                                        dvdHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart DVD");
                                                                        if (dvdHWnd != IntPtr.Zero)
                                                                        {
                                                                            // AppActivate brings the window with this title
                                                                            // forward and ShowWindow with SW_RESTORE displays it
                                                                            // at its normal size, so a repeated request reuses
                                                                            // the running copy instead of starting another.
                                                                            Interaction.AppActivate("IXVEVO MediaSmart DVD");
                                                                            ShowWindow(dvdHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                        }
                                                                        else
                                                                            ProcessId = Interaction.Shell(this.DVDExecuteItemFullFilePath, AppWinStyle.Hide);
                                                                    }
                                                                    else
                                                                    {
                                                                        var dvdHWnd = default(IntPtr);
                                                                        dvdHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart DVD");
                                                                        if (dvdHWnd != IntPtr.Zero)
                                                                        {
                                                                            Interaction.AppActivate("IXVEVO MediaSmart DVD");
                                                                            ShowWindow(dvdHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                        }
                                                                        else
                                                                            ProcessId = Interaction.Shell(this.DVDExecuteItemFullFilePath, AppWinStyle.NormalFocus);
                                                                    }
                                                                }
                                                                catch (System.Exception ex)
                                                                {
                                                                    ProjectData.SetProjectError(ex);
                                                                    ProjectData.ClearProjectError();
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Music launch, with the same find-or-start steps as
                                                // DVD but its own stored command and window title.
                                                case 2:
                                                    {
                                                        if (Operators.CompareString(this.MUSICExecuteItemFullFilePath, "", false) != 0)
                                                        {
                                                            if ((eHomeWindow == IntPtr.Zero))
                                                            {
                                                                TileImageObj = this.ModuleTile("IXVEVO MediaSmart Music");
                                                                try
                                                                {
                                                                    if (Strings.InStr(this.MUSICExecuteItemFullFilePath.ToUpper(), ".BAT", CompareMethod.Binary) > 0)
                                                                    {
                                                                        IntPtr musicHWnd;
                                                                        musicHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart Music");
                                                                        if (musicHWnd != IntPtr.Zero)
                                                                        {
                                                                            Interaction.AppActivate("IXVEVO MediaSmart Music");
                                                                            ShowWindow(musicHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                        }
                                                                        else
                                                                            ProcessId = Interaction.Shell(this.MUSICExecuteItemFullFilePath, AppWinStyle.Hide);
                                                                    }
                                                                    else
                                                                    {
                                                                        IntPtr musicHWnd;
                                                                        musicHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart Music");
                                                                        if (musicHWnd != IntPtr.Zero)
                                                                        {
                                                                            Interaction.AppActivate("IXVEVO MediaSmart Music");
                                                                            ShowWindow(musicHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                        }
                                                                        else
                                                                            ProcessId = Interaction.Shell(this.MUSICExecuteItemFullFilePath, AppWinStyle.NormalFocus);
                                                                    }
                                                                }
                                                                catch (System.Exception ex)
                                                                {
                                                                    ProjectData.SetProjectError(ex);
                                                                    ProjectData.ClearProjectError();
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Photo launch, the same steps with the photo
                                                // command and title.
                                                case 3:
                                                    {
                                                        if (Operators.CompareString(this.PHOTOExecuteItemFullFilePath, "", false) != 0)
                                                        {
                                                            if ((eHomeWindow == IntPtr.Zero))
                                                            {
                                                                TileImageObj = this.ModuleTile("IXVEVO MediaSmart Photo");
                                                                if (Strings.InStr(this.PHOTOExecuteItemFullFilePath.ToUpper(), ".BAT", CompareMethod.Binary) > 0)
                                                                {
                                                                    IntPtr photoHWnd;
                                                                    photoHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart Photo");
                                                                    if (photoHWnd != IntPtr.Zero)
                                                                    {
                                                                        Interaction.AppActivate("IXVEVO MediaSmart Photo");
                                                                        ShowWindow(photoHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                    }
                                                                    else
                                                                        ProcessId = Interaction.Shell(this.PHOTOExecuteItemFullFilePath, AppWinStyle.Hide);
                                                                }
                                                                else
                                                                {
                                                                    IntPtr photoHWnd;
                                                                    photoHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart Photo");
                                                                    if (photoHWnd != IntPtr.Zero)
                                                                    {
                                                                        Interaction.AppActivate("IXVEVO MediaSmart Photo");
                                                                        ShowWindow(photoHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                    }
                                                                    else
                                                                        ProcessId = Interaction.Shell(this.PHOTOExecuteItemFullFilePath, AppWinStyle.NormalFocus);
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Video launch, the same steps with the video
                                                // command and title.
                                                case 4:
                                                    {
                                                        if (Operators.CompareString(this.VIDEOExecuteItemFullFilePath, "", false) != 0)
                                                        {
                                                            if ((eHomeWindow == IntPtr.Zero))
                                                            {
                                                                TileImageObj = this.ModuleTile("IXVEVO MediaSmart Video");
                                                                if (Strings.InStr(this.VIDEOExecuteItemFullFilePath.ToUpper(), ".BAT", CompareMethod.Binary) > 0)
                                                                {
                                                                    IntPtr videoHWnd;
                                                                    videoHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart Video");
                                                                    if (videoHWnd != IntPtr.Zero)
                                                                    {
                                                                        Interaction.AppActivate("IXVEVO MediaSmart Video");
                                                                        ShowWindow(videoHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                    }
                                                                    else
                                                                        ProcessId = Interaction.Shell(this.VIDEOExecuteItemFullFilePath, AppWinStyle.Hide);
                                                                }
                                                                else
                                                                {
                                                                    IntPtr videoHWnd;
                                                                    videoHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart Video");
                                                                    if (videoHWnd != IntPtr.Zero)
                                                                    {
                                                                        Interaction.AppActivate("IXVEVO MediaSmart Video");
                                                                        ShowWindow(videoHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                    }
                                                                    else
                                                                        ProcessId = Interaction.Shell(this.VIDEOExecuteItemFullFilePath, AppWinStyle.NormalFocus);
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // TV launch, the same steps with the TV command and
                                                // title; OEM3 raw input and the /TV switch both
                                                // arrive here.
                                                case 5:
                                                    {
                                                        if (Operators.CompareString(this.TVExecuteItemFullFilePath, "", false) != 0)
                                                        {
                                                            if ((eHomeWindow == IntPtr.Zero))
                                                            {
                                                                TileImageObj = this.ModuleTile("IXVEVO MediaSmart TV");
                                                                if (Strings.InStr(this.TVExecuteItemFullFilePath.ToUpper(), ".BAT", CompareMethod.Binary) > 0)
                                                                {
                                                                    IntPtr tvHWnd;
                                                                    tvHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart TV");
                                                                    if (tvHWnd != IntPtr.Zero)
                                                                    {
                                                                        Interaction.AppActivate("IXVEVO MediaSmart TV");
                                                                        ShowWindow(tvHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                    }
                                                                    else
                                                                        ProcessId = Interaction.Shell(this.TVExecuteItemFullFilePath, AppWinStyle.Hide);
                                                                }
                                                                else
                                                                {
                                                                    IntPtr tvHWnd;
                                                                    tvHWnd = FindWindow(TileImageObj.TileAppClassName, "IXVEVO MediaSmart TV");
                                                                    if (tvHWnd != IntPtr.Zero)
                                                                    {
                                                                        Interaction.AppActivate("IXVEVO MediaSmart TV");
                                                                        ShowWindow(tvHWnd, (int)ShowWindowStyle.SW_RESTORE);
                                                                    }
                                                                    else
                                                                        ProcessId = Interaction.Shell(this.TVExecuteItemFullFilePath, AppWinStyle.NormalFocus);
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Disc tray request, reached from the /ODDOPEN
                                                // switch and from any sender of pair (1, 6).
                                                case 6:
                                                    {
                                                        try
                                                        {
                                                            // The MCI string opens the door of the CD audio
                                                            // device; the result code lands in SetResult and is
                                                            // not inspected.
                                                            string cmd = "set cdaudio door open";
                                                            string RetStr = Strings.Space(256);
                                                            long SetResult = mciSendString(ref cmd, ref RetStr, Strings.Len(RetStr), IntPtr.Zero);
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            ProjectData.SetProjectError(ex);
                                                            ProjectData.ClearProjectError();
                                                        }

                                                        break;
                                                    }
                                            }

                                            break;
                                        }

                                    // Only on XP: flips the master mute through the mixer library
                                    // and shows the returned state in a message box.
                                    case 173:
                                        {
                                            if (this.OSVersionXPe)
                                            {
                                                try
                                                {
                                                    bool muteState = XPReverseMasterMute();
                                                    Interaction.MsgBox(muteState.ToString());
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    ProjectData.SetProjectError(ex);
                                                    ProjectData.ClearProjectError();
                                                }
                                            }

                                            break;
                                        }

                                    // Volume down. CurrentWindow is zero throughout this method,
                                    // so the gate depends on parentWindow, eHomeWindow and
                                    // OSDDisableFlag. On Vista the master volume read from the
                                    // library goes into the bar that OSDInitialize set to a 0 to
                                    // 100 range.
                                    case 174:
                                        {
                                            if ((CurrentWindow == IntPtr.Zero & parentWindow == IntPtr.Zero & eHomeWindow == IntPtr.Zero & this.OSDDisableFlag == false))
                                            {
                                                var LocalVista32VolValue = default(uint);
                                                try
                                                {
                                                    if (this.OSVersionVista)
                                                    {
                                                        if (this.ThirtyTwoBitsPlatformFlag)
                                                        {
                                                            LocalVista32VolValue = VistaGetMasterVolume32();
                                                        }

                                                        if (this.SixtyFourBitsPlatformFlag)
                                                        {
                                                            LocalVista32VolValue = VistaGetMasterVolume64();
                                                        }

                                                        if (LocalVista32VolValue >= 0d)
                                                        {
                                                            this.OSDDialog.MasterVolumeProgressBar1.Value = LocalVista32VolValue;
                                                        }
                                                    }

                                                    if (this.OSVersionXPe)
                                                    {
                                                        // On the XP path the volume is stepped down by 1
                                                        // for 174 (and up by 1 for 175) before it is read.
                                                        bool volumeStepped = XPUpDownMasterVolume(-1);
                                                        int CurVolValue = XPGetMasterVolume();
                                                        this.OSDDialog.MasterVolumeProgressBar1.Value = CurVolValue;
                                                    }

                                                    // A Vista read of 0xFFFFFFFF keeps the OSD hidden;
                                                    // on XP the value stays at its default 0, so the OSD
                                                    // is always shown there.
                                                    if (LocalVista32VolValue != unchecked((uint)-1))
                                                    {
                                                        // The OSD is made fully opaque and its hide timer
                                                        // set to 500, stopped and started again, so each
                                                        // press begins a fresh countdown rather than letting
                                                        // an earlier one run out.
                                                        this.OSDDialog.Opacity = 1;
                                                        this.OSDDialog.DisplayDialogHideTimer.Interval = 500;
                                                        this.OSDDialog.DisplayDialogHideTimer.Stop();
                                                        this.OSDDialog.DisplayDialogHideTimer.Start();
                                                        // OSDActiveFlag keeps Show from being called again
                                                        // while the OSD is already up.
                                                        if (this.OSDDialog.OSDActiveFlag == false)
                                                        {
                                                            this.OSDDialog.OSDActiveFlag = true;
                                                            this.OSDDialog.Show();
                                                        }
                                                    }
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    ProjectData.SetProjectError(ex);
                                                    ProjectData.ClearProjectError();
                                                }
                                            }

                                            break;
                                        }

                                    // Volume up, with the same gate, reads and OSD handling as the
                                    // volume down branch.
                                    case 175:
                                        {
                                            if ((CurrentWindow == IntPtr.Zero & parentWindow == IntPtr.Zero & eHomeWindow == IntPtr.Zero & this.OSDDisableFlag == false))
                                            {
                                                var LocalVista32VolValue = default(uint);
                                                try
                                                {
                                                    if (this.OSVersionVista)
                                                    {
                                                        if (this.ThirtyTwoBitsPlatformFlag)
                                                        {
                                                            LocalVista32VolValue = VistaGetMasterVolume32();
                                                        }

                                                        if (this.SixtyFourBitsPlatformFlag)
                                                        {
                                                            LocalVista32VolValue = VistaGetMasterVolume64();
                                                        }

                                                        if (LocalVista32VolValue >= 0d)
                                                        {
                                                            this.OSDDialog.MasterVolumeProgressBar1.Value = LocalVista32VolValue;
                                                        }
                                                    }

                                                    if (this.OSVersionXPe)
                                                    {
                                                        bool volumeStepped = XPUpDownMasterVolume(1);
                                                        int CurVolValue = XPGetMasterVolume();
                                                        this.OSDDialog.MasterVolumeProgressBar1.Value = CurVolValue;
                                                    }

                                                    if (LocalVista32VolValue != unchecked((uint)-1))
                                                    {
                                                        this.OSDDialog.Opacity = 1;
                                                        this.OSDDialog.DisplayDialogHideTimer.Interval = 500;
                                                        this.OSDDialog.DisplayDialogHideTimer.Stop();
                                                        this.OSDDialog.DisplayDialogHideTimer.Start();
                                                        if (this.OSDDialog.OSDActiveFlag == false)
                                                        {
                                                            this.OSDDialog.OSDActiveFlag = true;
                                                            this.OSDDialog.Show();
                                                        }
                                                    }
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    ProjectData.SetProjectError(ex);
                                                    ProjectData.ClearProjectError();
                                                }
                                            }

                                            break;
                                        }

                                    // Touch-panel codes packed into lParam: bits 16 to 23 carry
                                    // the code and bits 24 to 31 the touch state.
                                    case 255:
                                        {
                                            // Example: lParam 0x013E0000 masks to 0x3E0000, which
                                            // divided by 65536 is 62, the treble-up code, and
                                            // masks to 0x01000000, which divided by 16777216 is 1,
                                            // a touch. A top byte of 0x80 or more makes the masked
                                            // value negative, so the touch value is negative and
                                            // never equals 1.
                                            int lParamMsgCode = checked((int)Math.Round((double)(lParam.ToInt32() & 0xFF0000) / 65536d));
                                            string lParamMsgCodeStr = lParamMsgCode.ToString();
                                            int lParamTouch = checked((int)Math.Round((double)(lParam.ToInt32() & -16777216) / 16777216d));
                                            string lParamTouchStr = lParamTouch.ToString();
                                            switch (lParamMsgCode)
                                            {
                                                // Plays the sound only for a touch; an exception,
                                                // such as one from a missing file or an unset
                                                // player, is shown in a message box.
                                                case 20:
                                                    {
                                                        if (lParamTouch == 1)
                                                        {
                                                            try
                                                            {
                                                                this.CapacitiveSoundWavePlayer.Play();
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                ProjectData.SetProjectError(ex);
                                                                Interaction.MsgBox(ex.Message);
                                                                ProjectData.ClearProjectError();
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Treble up: gated like the volume steps plus a
                                                // touch test. The library returns the new treble
                                                // level and the bar shows it plus 10; the OSD is
                                                // shown and its timer restarted even when bass and
                                                // treble are disabled.
                                                case 62:
                                                    {
                                                        if (CurrentWindow == IntPtr.Zero & parentWindow == IntPtr.Zero & eHomeWindow == IntPtr.Zero & lParamTouch == 1 & this.OSDDisableFlag == false)
                                                        {
                                                            try       // treble
                                                            {
                                                                if (this.BassTrebleEnableFlg)
                                                                {
                                                                    if (this.ThirtyTwoBitsPlatformFlag)
                                                                        this.OSDDialog.TrebleProgressBar1.Value = checked(VistaIncreaseTreble32() + 10);
                                                                    if (this.SixtyFourBitsPlatformFlag)
                                                                        this.OSDDialog.TrebleProgressBar1.Value = checked(VistaIncreaseTreble64() + 10);
                                                                }

                                                                this.OSDDialog.Opacity = 1;
                                                                this.OSDDialog.DisplayDialogHideTimer.Interval = 500;
                                                                this.OSDDialog.DisplayDialogHideTimer.Stop();
                                                                this.OSDDialog.DisplayDialogHideTimer.Start();
                                                                if (this.OSDDialog.OSDActiveFlag == false)
                                                                {
                                                                    this.OSDDialog.OSDActiveFlag = true;
                                                                    this.OSDDialog.Show();
                                                                    // InvalidateVisual asks for the OSD to be rendered
                                                                    // again right after it is first shown.
                                                                    this.OSDDialog.InvalidateVisual();
                                                                }
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                ProjectData.SetProjectError(ex);
                                                                ProjectData.ClearProjectError();
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Treble down, the same steps as code 62 with the
                                                // decrease call.
                                                case 63:
                                                    {
                                                        if (CurrentWindow == IntPtr.Zero & parentWindow == IntPtr.Zero & eHomeWindow == IntPtr.Zero & lParamTouch == 1 & this.OSDDisableFlag == false)
                                                        {
                                                            try
                                                            {
                                                                if (this.BassTrebleEnableFlg)
                                                                {
                                                                    if (this.ThirtyTwoBitsPlatformFlag)
                                                                        this.OSDDialog.TrebleProgressBar1.Value = checked(VistaDecreaseTreble32() + 10);
                                                                    if (this.SixtyFourBitsPlatformFlag)
                                                                        this.OSDDialog.TrebleProgressBar1.Value = checked(VistaDecreaseTreble64() + 10);
                                                                }

                                                                this.OSDDialog.Opacity = 1;
                                                                this.OSDDialog.DisplayDialogHideTimer.Interval = 500;
                                                                this.OSDDialog.DisplayDialogHideTimer.Stop();
                                                                this.OSDDialog.DisplayDialogHideTimer.Start();
                                                                if (this.OSDDialog.OSDActiveFlag == false)
                                                                {
                                                                    this.OSDDialog.OSDActiveFlag = true;
                                                                    this.OSDDialog.Show();
                                                                    this.OSDDialog.InvalidateVisual();
                                                                }
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                ProjectData.SetProjectError(ex);
                                                                ProjectData.ClearProjectError();
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Bass up, updating the bass bar with the same
                                                // plus-10 offset as treble.
                                                case 64:
                                                    {
                                                        if (CurrentWindow == IntPtr.Zero & parentWindow == IntPtr.Zero & eHomeWindow == IntPtr.Zero & lParamTouch == 1 & this.OSDDisableFlag == false)
                                                        {
                                                            try
                                                            {
                                                                if (this.BassTrebleEnableFlg)
                                                                {
                                                                    if (this.ThirtyTwoBitsPlatformFlag)
                                                                        this.OSDDialog.BassVolumeProgressBar1.Value = checked(VistaIncreaseBass32() + 10);
                                                                    if (this.SixtyFourBitsPlatformFlag)
                                                                        this.OSDDialog.BassVolumeProgressBar1.Value = checked(VistaIncreaseBass64() + 10);
                                                                }

                                                                this.OSDDialog.Opacity = 1;
                                                                this.OSDDialog.DisplayDialogHideTimer.Interval = 500;
                                                                this.OSDDialog.DisplayDialogHideTimer.Stop();
                                                                this.OSDDialog.DisplayDialogHideTimer.Start();
                                                                if (this.OSDDialog.OSDActiveFlag == false)
                                                                {
                                                                    this.OSDDialog.OSDActiveFlag = true;
                                                                    this.OSDDialog.Show();
                                                                    this.OSDDialog.InvalidateVisual();
                                                                }
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                ProjectData.SetProjectError(ex);
                                                                ProjectData.ClearProjectError();
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // Bass down, the counterpart of code 64 with the
                                                // decrease call.
                                                case 65:
                                                    {
                                                        if (CurrentWindow == IntPtr.Zero & parentWindow == IntPtr.Zero & eHomeWindow == IntPtr.Zero & lParamTouch == 1 & this.OSDDisableFlag == false)
                                                        {
                                                            try
                                                            {
                                                                if (this.BassTrebleEnableFlg)
                                                                {
                                                                    if (this.ThirtyTwoBitsPlatformFlag)
                                                                        this.OSDDialog.BassVolumeProgressBar1.Value = checked(VistaDecreaseBass32() + 10);
                                                                    if (this.SixtyFourBitsPlatformFlag)
                                                                        this.OSDDialog.BassVolumeProgressBar1.Value = checked(VistaDecreaseBass64() + 10);
                                                                }

                                                                this.OSDDialog.Opacity = 1;
                                                                this.OSDDialog.DisplayDialogHideTimer.Interval = 500;
                                                                this.OSDDialog.DisplayDialogHideTimer.Stop();
                                                                this.OSDDialog.DisplayDialogHideTimer.Start();
                                                                if (this.OSDDialog.OSDActiveFlag == false)
                                                                {
                                                                    this.OSDDialog.OSDActiveFlag = true;
                                                                    this.OSDDialog.Show();
                                                                    this.OSDDialog.InvalidateVisual();
                                                                }
                                                            }
                                                            catch (System.Exception ex)
                                                            {
                                                                ProjectData.SetProjectError(ex);
                                                                ProjectData.ClearProjectError();
                                                            }
                                                        }

                                                        break;
                                                    }

                                                // A touch on code 66 posts the menu toggle pair (0,
                                                // 1) to the window titled MSServiceWindow; the
                                                // toggle is handled when that posted message
                                                // arrives, after this one returns.
                                                case 66:
                                                    {
                                                        if (lParamTouch == 1)
                                                        {
                                                            wParam = new System.IntPtr(0);
                                                            lParam = new System.IntPtr(1);

                                                            if (this.InitializationComplete)
                                                            {
                                                                try
                                                                {
                                                                    var HwndMS = FindWindow(null, "MSServiceWindow");
                                                                    IntPtr MsgResult = SendMessage(HwndMS, RegisteredMessage, wParam, new System.IntPtr((int)lParam));
                                                                }
                                                                catch (System.Exception ex)
                                                                {
                                                                    ProjectData.SetProjectError(ex);
                                                                    ProjectData.ClearProjectError();
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    }
                                            }

                                            break;
                                        }
                                }
                            }

                            break;
                        }
                }
            }

            // Always returns zero and never sets handled, so every message, including those acted
            // on above, continues into WPF's own processing.
            return IntPtr.Zero;
        }

        /// <summary>
        /// The launch requests find a running copy of a module by the class name of its tile. A
        /// module whose tile is not in the menu gives an empty tile, whose null class name matches
        /// any class.
        /// </summary>
        private BraraTraTileImage ModuleTile(string moduleName)
        {
            // String equality here is ordinal and case-sensitive, and the first tile in panel
            // order with a matching name is the one returned.
            foreach (BraraTraTileImage tile in this.BraraTraDialog.StackPanel1.Children)
            {
                if (tile.TileAppName == moduleName)
                {
                    return tile;
                }
            }

            return new BraraTraTileImage();
        }

        private void Button1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void Button2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Test button: rebuilds and fades in the menu like the toggle, but without marking running
        /// modules or checking any window or orientation.
        /// </summary>
        private void Button3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraTileInitialize();
            this.BraraTraDialog.Opacity = 1;
            this.BraraTraDialog.Show();
            this.BraraTraDialog.SMDialogFadeIn();
        }

        /// <summary>
        /// Test buttons for the menu's fade animations, with no check of the menu's active state.
        /// </summary>
        private void Button4_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.SMDialogFadeOut();
        }

        private void Button5_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.SMDialogFadeIn();
        }

        private void Button6_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void Button7_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Hides the menu window directly, without its fade-out.
        /// </summary>
        private void Button8_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Hide();
        }

        /// <summary>
        /// Closing this window raises Closed and runs its cleanup.
        /// </summary>
        private void Button9_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void Button10_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void Button11_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Close();
        }

        private void Button12_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.SMDialogFadeIn();
        }

        private void Button13_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Diagnostic: starts the 32-bit hook with the window titled MSServiceWindow regardless of
        /// the platform flags, shows the handles and the result in message boxes, then registers
        /// the HID device and shows that result.
        /// </summary>
        private void Button14_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                long Result;
                IntPtr HwndMS = FindWindow(null, "MSServiceWindow");
                long lHwndMS = (long)HwndMS;
                Result = StartHook32(lHwndMS, true);
                WindowInteropHelper wih = new WindowInteropHelper(this);
                var source = HwndSource.FromHwnd(wih.Handle);
                Interaction.MsgBox("source.Handle = " + source.Handle.ToString());
                Interaction.MsgBox("FindWindow hWnd = " + lHwndMS.ToString());
                Interaction.MsgBox("Start Hook Return = " + Result.ToString());
                Interaction.MsgBox(RegisterHIDDevice32(0xFFBC, 0x88).ToString());
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Diagnostic: stops the 32-bit hook and shows its return value.
        /// </summary>
        private void Button15_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                Interaction.MsgBox(StopHook32().ToString());
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Diagnostic: calls the 32-bit library's test export.
        /// </summary>
        private void Button16_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                Dll_TestMessageBox32();
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Posts the menu toggle pair (0, 1) with the stored RegisteredMessage, as a second copy
        /// started without switches would.
        /// </summary>
        private void Button17_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            IntPtr MsgResult;
            IntPtr Hwnd;
            uint msg = this.RegisteredMessage;
            try
            {
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            Hwnd = FindWindow(null, "MSServiceWindow");
            IntPtr wParam = new IntPtr(0);
            var lParam = new System.IntPtr(1);
            try
            {
                MsgResult = SendMessage(Hwnd, msg, wParam, new System.IntPtr((int)lParam));
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows the OSD directly, bypassing OSDActiveFlag and the hide timer.
        /// </summary>
        private void Button18_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.OSDDialog.Show();
        }

        /// <summary>
        /// Creates and lays out the OSD on the first call, then on every call loads the current
        /// master, bass and treble levels into its bars. It reads Theme, ProgramStartupPath and the
        /// platform and OS flags, so Initialized calls it only after setting those.
        /// </summary>
        public void OSDInitialize()
        {
            if (this.OSDDialog == null)
            {
                this.OSDDialog = new SMOSD();

                BitmapImage OSDBackGroundImageObj = new BitmapImage();

                // Always relative, so the resolution below turns it into
                // ProgramStartupPath\Themes\<Theme>\BackGround\SM_BG_Plate.png.
                this.OSDBackGroundGraphicPath = ".\\Themes\\" + this.Theme + "\\BackGround\\SM_BG_Plate.png";

                if (Strings.InStr(this.OSDBackGroundGraphicPath, ":\\", CompareMethod.Text) == 0)
                {
                    if (Strings.InStr(this.OSDBackGroundGraphicPath, ".\\", CompareMethod.Text) == 1)
                    {
                        this.OSDBackGroundGraphicPath = this.ProgramStartupPath + "\\" + Strings.Mid(this.OSDBackGroundGraphicPath, 3);
                    }
                    else
                    {
                        this.OSDBackGroundGraphicPath = this.ProgramStartupPath + "\\" + this.OSDBackGroundGraphicPath;
                    }
                }

                // A failed image load is swallowed and the OSD still receives this BitmapImage as
                // its background source.
                try
                {
                    OSDBackGroundImageObj.BeginInit();
                    OSDBackGroundImageObj.UriSource = new Uri(this.OSDBackGroundGraphicPath);
                    OSDBackGroundImageObj.EndInit();
                }
                catch (System.Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                // The enable call decides the layout: with bass and treble the OSD is 400 by 130
                // and both bars run 0 to 16, otherwise it is 400 by 50 with both bars hidden.
                if (this.ThirtyTwoBitsPlatformFlag)
                {
                    this.BassTrebleEnableFlg = VistaBassTrebleEnable32();
                }

                if (this.SixtyFourBitsPlatformFlag)
                {
                    this.BassTrebleEnableFlg = VistaBassTrebleEnable64();
                }

                if (this.BassTrebleEnableFlg == true)
                {
                    this.OSDDialog.Width = 400;
                    this.OSDDialog.Height = 130;
                    this.OSDDialog.BassVolumeProgressBar1.Minimum = 0d;
                    this.OSDDialog.BassVolumeProgressBar1.Maximum = 16d;
                    this.OSDDialog.TrebleProgressBar1.Minimum = 0d;
                    this.OSDDialog.TrebleProgressBar1.Maximum = 16d;
                    this.OSDDialog.TrebleProgressBar1.Visibility = System.Windows.Visibility.Visible;
                    this.OSDDialog.BassVolumeProgressBar1.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.OSDDialog.Width = 400;
                    this.OSDDialog.Height = 50;
                    this.OSDDialog.TrebleProgressBar1.Visibility = System.Windows.Visibility.Hidden;
                    this.OSDDialog.BassVolumeProgressBar1.Visibility = System.Windows.Visibility.Hidden;
                }

                this.OSDDialog.OSDBackGroundImage.Stretch = System.Windows.Media.Stretch.Fill;
                this.OSDDialog.OSDBackGroundImage.Source = OSDBackGroundImageObj;
                // Master volume uses a 0 to 100 scale on both OS paths.
                this.OSDDialog.MasterVolumeProgressBar1.Minimum = 0d;
                this.OSDDialog.MasterVolumeProgressBar1.Maximum = 100d;
            }

            // Runs on every call, not only the first, so the bars start from the current levels.
            try
            {
                if (this.OSVersionVista)
                {
                    if (this.ThirtyTwoBitsPlatformFlag)
                    {
                        this.OSDDialog.MasterVolumeProgressBar1.Value = VistaGetMasterVolume32();
                    }

                    if (this.SixtyFourBitsPlatformFlag)
                    {
                        this.OSDDialog.MasterVolumeProgressBar1.Value = VistaGetMasterVolume64();
                    }
                }

                // On XP the volume is raised by one step before it is read, so each call to this
                // method changes the XP master volume.
                if (this.OSVersionXPe)
                {
                    bool volumeStepped = XPUpDownMasterVolume(1);
                    int CurVolValue = XPGetMasterVolume();
                    this.OSDDialog.MasterVolumeProgressBar1.Value = CurVolValue;
                }

                // Bass and treble levels are offset by 10 to fit the 0 to 16 bars, so a level of
                // -10 shows as 0.
                if (this.BassTrebleEnableFlg == true)
                {
                    if (this.ThirtyTwoBitsPlatformFlag)
                    {
                        this.OSDDialog.BassVolumeProgressBar1.Value = checked(VistaGetBassValue32() + 10);
                        this.OSDDialog.TrebleProgressBar1.Value = checked(VistaGetTrebleValue32() + 10);
                    }

                    if (this.SixtyFourBitsPlatformFlag)
                    {
                        this.OSDDialog.BassVolumeProgressBar1.Value = checked(VistaGetBassValue64() + 10);
                        this.OSDDialog.TrebleProgressBar1.Value = checked(VistaGetTrebleValue64() + 10);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void Button19_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.OSDDialog.Hide();
        }

        /// <summary>
        /// After Close the OSD window cannot be shown again, so the volume and tone branches in
        /// WndProc would throw on their Show call and swallow it.
        /// </summary>
        private void Button20_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.OSDDialog.Close();
        }

        private void Button21_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.GetOSInformation();
        }

        /// <summary>
        /// Appends the OS version fields and the runtime version fields to TextBox1; returns false
        /// in every case.
        /// </summary>
        private bool GetOSInformation()
        {
            bool result = false;
            this.TextBox1.Text += "VersionString:" + System.Environment.OSVersion.VersionString + "\r\n";
            this.TextBox1.Text += "Service Pack:" + System.Environment.OSVersion.ServicePack + "\r\n";
            this.TextBox1.Text += "Platform:" + System.Environment.OSVersion.Platform.ToString() + "\r\n";
            this.TextBox1.Text += "Major" + System.Environment.OSVersion.Version.Major.ToString() + "\r\n";
            this.TextBox1.Text += "Build" + System.Environment.OSVersion.Version.Build.ToString() + "\r\n";
            this.TextBox1.Text += "MajorRevision" + System.Environment.OSVersion.Version.MajorRevision.ToString() + "\r\n";
            this.TextBox1.Text += "Minor" + System.Environment.OSVersion.Version.Minor.ToString() + "\r\n";
            this.TextBox1.Text += "MinorRevision" + System.Environment.OSVersion.Version.MinorRevision.ToString() + "\r\n";
            this.TextBox1.Text += "Revision" + System.Environment.OSVersion.Version.Revision.ToString() + "\r\n";
            this.TextBox1.Text += "Verion" + System.Environment.OSVersion.Version.ToString().ToString() + "\r\n";
            this.TextBox1.Text += "\r\n";
            this.TextBox1.Text += "Major" + System.Environment.Version.Major.ToString() + "\r\n";
            this.TextBox1.Text += "Build" + System.Environment.Version.Build.ToString() + "\r\n";
            this.TextBox1.Text += "MajorRevision" + System.Environment.Version.MajorRevision.ToString() + "\r\n";
            this.TextBox1.Text += "Minor" + System.Environment.Version.Minor.ToString() + "\r\n";
            this.TextBox1.Text += "MinorRevision" + System.Environment.Version.MinorRevision.ToString() + "\r\n";
            this.TextBox1.Text += "Revision" + System.Environment.Version.Revision.ToString() + "\r\n";
            return result;
        }

        /// <summary>
        /// Test buttons for combined menu animations: each shows the window and starts the named
        /// effects in the order written.
        /// </summary>
        private void Button22_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Show();
            this.BraraTraDialog.SMDialogFadeIn();
            this.BraraTraDialog.SMDialogSlideIn();
        }

        private void Button23_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Show();
            this.BraraTraDialog.SMDialogZoomIn();
        }

        private void Button24_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Show();
            this.BraraTraDialog.SMDialogFadeIn();
            this.BraraTraDialog.SMDialogZoomOut();
        }

        private void Button25_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Show();
            this.BraraTraDialog.SMDialogFadeIn();
            this.BraraTraDialog.SMDialogRotate();
            this.BraraTraDialog.SMDialogZoomIn();
        }

        private void Button26_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Show();
            this.BraraTraDialog.SMDialogFadeIn();
            this.BraraTraDialog.SMDialogRotate();
            this.BraraTraDialog.SMDialogZoomOut();
        }

        private void Button27_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.Show();
            this.BraraTraDialog.SMDialogFadeIn();
            this.BraraTraDialog.SMDialogRotate();
            this.BraraTraDialog.SMDialogSlideIn();
        }

        /// <summary>
        /// Stops the rotation started by the rotate test buttons.
        /// </summary>
        private void Button28_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.BraraTraDialog.SMDialogRotateStop();
        }

        /// <summary>
        /// Calls the 32-bit notify export with pair (0, 1) and writes the process name and result
        /// to TextBox1; a failure shows a message box.
        /// </summary>
        private void SendBraraTraDisplayMessage()
        {
            UIntPtr wParam;
            UIntPtr lParam;
            uint msgresult;
            wParam = new UIntPtr(0);
            lParam = new UIntPtr(1);
            msgresult = 0;
            try
            {
                msgresult = checked((uint)MsgSendNotify32((System.IntPtr)(long)wParam.ToUInt32(), (System.IntPtr)(long)lParam.ToUInt32()));
                this.TextBox1.Text = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).ToString() + "\r\n";
                this.TextBox1.Text = "Process.GetCurrentProcess.ProcessName 32" + System.Diagnostics.Process.GetCurrentProcess().ProcessName + "\r\n";
                this.TextBox1.Text += "msgresult32:" + msgresult.ToString() + "\r\n";
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Show SM32 fail");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Diagnostic: calls the 32-bit bass/treble enable export directly and shows its result.
        /// </summary>
        private void Button29_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Interaction.MsgBox("VistaBassTrebleEnable() return" + VistaBassTrebleEnable32().ToString());
        }

        /// <summary>
        /// Diagnostic: shows raw bass and treble levels, without the plus-10 offset the bars use,
        /// and only when bass and treble were enabled.
        /// </summary>
        private void Button30_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.BassTrebleEnableFlg == true)
            {
                long BassValue;
                long TrebleValue;
                if (this.ThirtyTwoBitsPlatformFlag)
                {
                    TrebleValue = VistaGetTrebleValue32();
                    BassValue = VistaGetBassValue32();
                    Interaction.MsgBox("VistaGetTrebleValue32=" + TrebleValue.ToString() + "\r\nVistaGetBassValue32=" + BassValue.ToString());
                }
                else if (this.SixtyFourBitsPlatformFlag)
                {
                    TrebleValue = VistaGetTrebleValue64();
                    BassValue = VistaGetBassValue64();
                    Interaction.MsgBox("VistaGetTrebleValue64=" + TrebleValue.ToString() + "\r\nVistaGetBassValue64=" + BassValue.ToString());
                }
            }
        }

        private void IncreaseTreble()
        {
        }

        private void DecreaseTreble()
        {
        }

        private void IncreaseBass()
        {
        }

        private void DecreaseBass()
        {
        }

        private void Button31_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.IncreaseTreble();
        }

        private void Button32_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DecreaseTreble();
        }

        private void Button33_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.IncreaseBass();
        }

        private void Button34_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DecreaseBass();
        }

        /// <summary>
        /// Releases the tone control through the library that matches the platform; called from
        /// Closed and from a test button.
        /// </summary>
        private void ReleaseEQ()
        {
            if ((this.ThirtyTwoBitsPlatformFlag))
            {
                VistaBassTrebleRelease32();
            }
            else if (this.SixtyFourBitsPlatformFlag)
            {
                VistaBassTrebleRelease64();
            }
        }

        private void Button35_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.ReleaseEQ();
        }

        /// <summary>
        /// Posts the disc tray pair (1, 6) to the window titled MSServiceWindow.
        /// </summary>
        private void Button36_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            IntPtr MsgResult;
            IntPtr Hwnd;
            Hwnd = FindWindow(null, "MSServiceWindow");
            IntPtr wParam = new IntPtr(1);
            var lParam = new System.IntPtr(6);
            try
            {
                MsgResult = SendMessage(Hwnd, this.RegisteredMessage, wParam, new System.IntPtr((int)lParam));
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Set by Connect with ID 1 to this same window; no event handler is attached through it.
        /// </summary>
        private ServiceWindow _MSServiceWindow;

        internal virtual ServiceWindow MSServiceWindow
        {
            get
            {
                return this._MSServiceWindow;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._MSServiceWindow = value;
            }
        }

        /// <summary>
        /// Every Button property follows one pattern: the setter detaches the Click handler from
        /// the old button and attaches it to the new one, so setting the property twice never
        /// leaves a duplicate subscription.
        /// </summary>
        private System.Windows.Controls.Button _Button1;

        internal virtual System.Windows.Controls.Button Button1
        {
            get
            {
                return this._Button1;
            }

            // Synchronized on an instance member locks on the window object itself for the
            // duration of the setter.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate for the same method and target compares equal to the one added
                // earlier, which is what lets -= remove it.
                RoutedEventHandler EventHandler = this.Button1_Click;
                if (this._Button1 != null)
                {
                    this._Button1.Click -= EventHandler;
                }

                this._Button1 = value;
                if (this._Button1 != null)
                {
                    this._Button1.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button2;

        internal virtual System.Windows.Controls.Button Button2
        {
            get
            {
                return this._Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button2_Click;
                if (this._Button2 != null)
                {
                    this._Button2.Click -= EventHandler;
                }

                this._Button2 = value;
                if (this._Button2 != null)
                {
                    this._Button2.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Receives ID 4, ahead of Button3, and wires the fade-out test handler.
        /// </summary>
        private System.Windows.Controls.Button _Button4;

        internal virtual System.Windows.Controls.Button Button4
        {
            get
            {
                return this._Button4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button4_Click;
                if (this._Button4 != null)
                {
                    this._Button4.Click -= EventHandler;
                }

                this._Button4 = value;
                if (this._Button4 != null)
                {
                    this._Button4.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button5;

        internal virtual System.Windows.Controls.Button Button5
        {
            get
            {
                return this._Button5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button5_Click;
                if (this._Button5 != null)
                {
                    this._Button5.Click -= EventHandler;
                }

                this._Button5 = value;
                if (this._Button5 != null)
                {
                    this._Button5.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button6;

        internal virtual System.Windows.Controls.Button Button6
        {
            get
            {
                return this._Button6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button6_Click;
                if (this._Button6 != null)
                {
                    this._Button6.Click -= EventHandler;
                }

                this._Button6 = value;
                if (this._Button6 != null)
                {
                    this._Button6.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button7;

        internal virtual System.Windows.Controls.Button Button7
        {
            get
            {
                return this._Button7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button7_Click;
                if (this._Button7 != null)
                {
                    this._Button7.Click -= EventHandler;
                }

                this._Button7 = value;
                if (this._Button7 != null)
                {
                    this._Button7.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Wires the handler that hides the menu window without animation.
        /// </summary>
        private System.Windows.Controls.Button _Button8;

        internal virtual System.Windows.Controls.Button Button8
        {
            get
            {
                return this._Button8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button8_Click;
                if (this._Button8 != null)
                {
                    this._Button8.Click -= EventHandler;
                }

                this._Button8 = value;
                if (this._Button8 != null)
                {
                    this._Button8.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button9;

        internal virtual System.Windows.Controls.Button Button9
        {
            get
            {
                return this._Button9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button9_Click;
                if (this._Button9 != null)
                {
                    this._Button9.Click -= EventHandler;
                }

                this._Button9 = value;
                if (this._Button9 != null)
                {
                    this._Button9.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button10;

        internal virtual System.Windows.Controls.Button Button10
        {
            get
            {
                return this._Button10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button10_Click;
                if (this._Button10 != null)
                {
                    this._Button10.Click -= EventHandler;
                }

                this._Button10 = value;
                if (this._Button10 != null)
                {
                    this._Button10.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button11;

        internal virtual System.Windows.Controls.Button Button11
        {
            get
            {
                return this._Button11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button11_Click;
                if (this._Button11 != null)
                {
                    this._Button11.Click -= EventHandler;
                }

                this._Button11 = value;
                if (this._Button11 != null)
                {
                    this._Button11.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button12;

        internal virtual System.Windows.Controls.Button Button12
        {
            get
            {
                return this._Button12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button12_Click;
                if (this._Button12 != null)
                {
                    this._Button12.Click -= EventHandler;
                }

                this._Button12 = value;
                if (this._Button12 != null)
                {
                    this._Button12.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button13;

        internal virtual System.Windows.Controls.Button Button13
        {
            get
            {
                return this._Button13;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button13_Click;
                if (this._Button13 != null)
                {
                    this._Button13.Click -= EventHandler;
                }

                this._Button13 = value;
                if (this._Button13 != null)
                {
                    this._Button13.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Wires the diagnostic that starts the 32-bit hook and reports the handles.
        /// </summary>
        private System.Windows.Controls.Button _Button14;

        internal virtual System.Windows.Controls.Button Button14
        {
            get
            {
                return this._Button14;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button14_Click;
                if (this._Button14 != null)
                {
                    this._Button14.Click -= EventHandler;
                }

                this._Button14 = value;
                if (this._Button14 != null)
                {
                    this._Button14.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button15;

        internal virtual System.Windows.Controls.Button Button15
        {
            get
            {
                return this._Button15;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button15_Click;
                if (this._Button15 != null)
                {
                    this._Button15.Click -= EventHandler;
                }

                this._Button15 = value;
                if (this._Button15 != null)
                {
                    this._Button15.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button16;

        internal virtual System.Windows.Controls.Button Button16
        {
            get
            {
                return this._Button16;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button16_Click;
                if (this._Button16 != null)
                {
                    this._Button16.Click -= EventHandler;
                }

                this._Button16 = value;
                if (this._Button16 != null)
                {
                    this._Button16.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button17;

        internal virtual System.Windows.Controls.Button Button17
        {
            get
            {
                return this._Button17;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button17_Click;
                if (this._Button17 != null)
                {
                    this._Button17.Click -= EventHandler;
                }

                this._Button17 = value;
                if (this._Button17 != null)
                {
                    this._Button17.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button18;

        internal virtual System.Windows.Controls.Button Button18
        {
            get
            {
                return this._Button18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button18_Click;
                if (this._Button18 != null)
                {
                    this._Button18.Click -= EventHandler;
                }

                this._Button18 = value;
                if (this._Button18 != null)
                {
                    this._Button18.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button19;

        internal virtual System.Windows.Controls.Button Button19
        {
            get
            {
                return this._Button19;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button19_Click;
                if (this._Button19 != null)
                {
                    this._Button19.Click -= EventHandler;
                }

                this._Button19 = value;
                if (this._Button19 != null)
                {
                    this._Button19.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button20;

        internal virtual System.Windows.Controls.Button Button20
        {
            get
            {
                return this._Button20;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button20_Click;
                if (this._Button20 != null)
                {
                    this._Button20.Click -= EventHandler;
                }

                this._Button20 = value;
                if (this._Button20 != null)
                {
                    this._Button20.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button21;

        internal virtual System.Windows.Controls.Button Button21
        {
            get
            {
                return this._Button21;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button21_Click;
                if (this._Button21 != null)
                {
                    this._Button21.Click -= EventHandler;
                }

                this._Button21 = value;
                if (this._Button21 != null)
                {
                    this._Button21.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// No event is wired here; TextBox1 only receives the build log, OS details and diagnostic
        /// output.
        /// </summary>
        private System.Windows.Controls.TextBox _TextBox1;

        internal virtual System.Windows.Controls.TextBox TextBox1
        {
            get
            {
                return this._TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox1 = value;
            }
        }

        private System.Windows.Controls.Button _Button22;

        internal virtual System.Windows.Controls.Button Button22
        {
            get
            {
                return this._Button22;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button22_Click;
                if (this._Button22 != null)
                {
                    this._Button22.Click -= EventHandler;
                }

                this._Button22 = value;
                if (this._Button22 != null)
                {
                    this._Button22.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button23;

        internal virtual System.Windows.Controls.Button Button23
        {
            get
            {
                return this._Button23;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button23_Click;
                if (this._Button23 != null)
                {
                    this._Button23.Click -= EventHandler;
                }

                this._Button23 = value;
                if (this._Button23 != null)
                {
                    this._Button23.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button24;

        internal virtual System.Windows.Controls.Button Button24
        {
            get
            {
                return this._Button24;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button24_Click;
                if (this._Button24 != null)
                {
                    this._Button24.Click -= EventHandler;
                }

                this._Button24 = value;
                if (this._Button24 != null)
                {
                    this._Button24.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button25;

        internal virtual System.Windows.Controls.Button Button25
        {
            get
            {
                return this._Button25;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button25_Click;
                if (this._Button25 != null)
                {
                    this._Button25.Click -= EventHandler;
                }

                this._Button25 = value;
                if (this._Button25 != null)
                {
                    this._Button25.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button26;

        internal virtual System.Windows.Controls.Button Button26
        {
            get
            {
                return this._Button26;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button26_Click;
                if (this._Button26 != null)
                {
                    this._Button26.Click -= EventHandler;
                }

                this._Button26 = value;
                if (this._Button26 != null)
                {
                    this._Button26.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button27;

        internal virtual System.Windows.Controls.Button Button27
        {
            get
            {
                return this._Button27;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button27_Click;
                if (this._Button27 != null)
                {
                    this._Button27.Click -= EventHandler;
                }

                this._Button27 = value;
                if (this._Button27 != null)
                {
                    this._Button27.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button28;

        internal virtual System.Windows.Controls.Button Button28
        {
            get
            {
                return this._Button28;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button28_Click;
                if (this._Button28 != null)
                {
                    this._Button28.Click -= EventHandler;
                }

                this._Button28 = value;
                if (this._Button28 != null)
                {
                    this._Button28.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Button3 receives ID 30 from Connect, after Button28, and wires the rebuild-and-show test
        /// handler.
        /// </summary>
        private System.Windows.Controls.Button _Button3;

        internal virtual System.Windows.Controls.Button Button3
        {
            get
            {
                return this._Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button3_Click;
                if (this._Button3 != null)
                {
                    this._Button3.Click -= EventHandler;
                }

                this._Button3 = value;
                if (this._Button3 != null)
                {
                    this._Button3.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button29;

        internal virtual System.Windows.Controls.Button Button29
        {
            get
            {
                return this._Button29;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button29_Click;
                if (this._Button29 != null)
                {
                    this._Button29.Click -= EventHandler;
                }

                this._Button29 = value;
                if (this._Button29 != null)
                {
                    this._Button29.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button30;

        internal virtual System.Windows.Controls.Button Button30
        {
            get
            {
                return this._Button30;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button30_Click;
                if (this._Button30 != null)
                {
                    this._Button30.Click -= EventHandler;
                }

                this._Button30 = value;
                if (this._Button30 != null)
                {
                    this._Button30.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button31;

        internal virtual System.Windows.Controls.Button Button31
        {
            get
            {
                return this._Button31;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button31_Click;
                if (this._Button31 != null)
                {
                    this._Button31.Click -= EventHandler;
                }

                this._Button31 = value;
                if (this._Button31 != null)
                {
                    this._Button31.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button32;

        internal virtual System.Windows.Controls.Button Button32
        {
            get
            {
                return this._Button32;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button32_Click;
                if (this._Button32 != null)
                {
                    this._Button32.Click -= EventHandler;
                }

                this._Button32 = value;
                if (this._Button32 != null)
                {
                    this._Button32.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button33;

        internal virtual System.Windows.Controls.Button Button33
        {
            get
            {
                return this._Button33;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button33_Click;
                if (this._Button33 != null)
                {
                    this._Button33.Click -= EventHandler;
                }

                this._Button33 = value;
                if (this._Button33 != null)
                {
                    this._Button33.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button34;

        internal virtual System.Windows.Controls.Button Button34
        {
            get
            {
                return this._Button34;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button34_Click;
                if (this._Button34 != null)
                {
                    this._Button34.Click -= EventHandler;
                }

                this._Button34 = value;
                if (this._Button34 != null)
                {
                    this._Button34.Click += EventHandler;
                }
            }
        }

        private System.Windows.Controls.Button _Button35;

        internal virtual System.Windows.Controls.Button Button35
        {
            get
            {
                return this._Button35;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button35_Click;
                if (this._Button35 != null)
                {
                    this._Button35.Click -= EventHandler;
                }

                this._Button35 = value;
                if (this._Button35 != null)
                {
                    this._Button35.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Wires the handler that posts the disc tray request.
        /// </summary>
        private System.Windows.Controls.Button _Button36;

        internal virtual System.Windows.Controls.Button Button36
        {
            get
            {
                return this._Button36;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler EventHandler = this.Button36_Click;
                if (this._Button36 != null)
                {
                    this._Button36.Click -= EventHandler;
                }

                this._Button36 = value;
                if (this._Button36 != null)
                {
                    this._Button36.Click += EventHandler;
                }
            }
        }

        /// <summary>
        /// Set by the first InitializeComponent run and by Connect for an unknown ID; once true,
        /// InitializeComponent returns at once.
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// Loads msservicewindow.xaml into this window only once; the loader calls Connect for each
        /// named element and raises Initialized, so the event handlers must be attached before this
        /// call.
        /// </summary>
        [DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }

            this._contentLoaded = true;
            var resourceLocater = new Uri("/BraraTra;component/msservicewindow.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// Maps each connection ID passed by the loader to its field, going through the property
        /// setters so that buttons get their Click handlers as they arrive.
        /// </summary>
        [DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void Connect(int connectionId, object target)
        {
            if (connectionId == 1)
            {
                // ID 1 is the window itself.
                this.MSServiceWindow = (ServiceWindow)target;
            }
            else if (connectionId == 2)
            {
                this.Button1 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 3)
            {
                this.Button2 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 4)
            {
                this.Button4 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 5)
            {
                this.Button5 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 6)
            {
                this.Button6 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 7)
            {
                this.Button7 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 8)
            {
                this.Button8 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 9)
            {
                this.Button9 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 10)
            {
                this.Button10 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 11)
            {
                this.Button11 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 12)
            {
                this.Button12 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 13)
            {
                this.Button13 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 14)
            {
                this.Button14 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 15)
            {
                this.Button15 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 16)
            {
                this.Button16 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 17)
            {
                this.Button17 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 18)
            {
                this.Button18 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 19)
            {
                this.Button19 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 20)
            {
                this.Button20 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 21)
            {
                this.Button21 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 22)
            {
                // ID 22 is the text box that receives the build log and OS details.
                this.TextBox1 = (System.Windows.Controls.TextBox)target;
            }
            else if (connectionId == 23)
            {
                this.Button22 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 24)
            {
                this.Button23 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 25)
            {
                this.Button24 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 26)
            {
                this.Button25 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 27)
            {
                this.Button26 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 28)
            {
                this.Button27 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 29)
            {
                this.Button28 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 30)
            {
                this.Button3 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 31)
            {
                this.Button29 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 32)
            {
                this.Button30 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 33)
            {
                this.Button31 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 34)
            {
                this.Button32 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 35)
            {
                this.Button33 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 36)
            {
                this.Button34 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 37)
            {
                this.Button35 = (System.Windows.Controls.Button)target;
            }
            else if (connectionId == 38)
            {
                this.Button36 = (System.Windows.Controls.Button)target;
            }
            else
            {
                // Any other ID sets _contentLoaded, which makes later InitializeComponent calls
                // return early.
                this._contentLoaded = true;
            }
        }
    }
}

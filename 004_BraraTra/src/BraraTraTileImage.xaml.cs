/*
 * A WPF tile control that shows pressed and highlight images and, when a press is completed on it,
 * brings an existing program window forward or starts a program, then sends a message to the
 * window titled "MSServiceWindow". Mouse enter or focus shows MotionImage and fades it in. A
 * left-button press, or Return key-down, shows the clicked background and sets MouseDownState. The
 * matching release runs the launch steps only while that flag is set, and leaving or losing focus
 * clears it first. The public fields are the tile's settings and must be filled in by the code
 * that creates the tile.
 */
#pragma warning disable 1591

namespace BraraTra
{
    public partial class BraraTraTileImage : global::System.Windows.Controls.UserControl
    {

    /// <summary>
    /// Windows ShowWindow command values. The launch code restores a found window with SW_RESTORE.
    /// </summary>
    public enum ShowWindowStyle : int
        {
            SW_Hide = 0,
            SW_SHOWNORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            /// <summary>
            /// Two names share the value 3, so casting either one to int gives the same command.
            /// </summary>
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11
        }

    /// <summary>
    /// FindWindowA returns IntPtr.Zero when no top-level window matches. VBByRefStr passes each
    /// string as an ANSI buffer by reference, which is why callers hand over ref locals or ref
    /// fields.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "FindWindowA", ExactSpelling = true, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern global::System.IntPtr FindWindow([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpClassName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpWindowName);
    /// <summary>
    /// SendMessage is synchronous: the caller waits until the receiving window's procedure has
    /// handled the message.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "SendMessageA", ExactSpelling = true, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern global::System.IntPtr SendMessage(global::System.IntPtr hwnd, int wMsg, global::System.IntPtr wParam, global::System.IntPtr lParam);
    /// <summary>
    /// ShowWindow's bool reports whether the window was visible before the call, not whether the
    /// call succeeded.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "ShowWindow", ExactSpelling = true, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern bool ShowWindow(global::System.IntPtr hwnd, int nCmdShow);

    /// <summary>
    /// Of the image fields, the handlers here read TileBGImageNormalFile, TileBGImageClickedFile
    /// and TileImageCurrentNormalFile. The constructor gives each field an empty BitmapImage, so
    /// none is null before a source is loaded.
    /// </summary>
    public global::System.Windows.Media.Imaging.BitmapImage TileImageNormalFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileImageFocusedFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileImageClickedFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileBGImageNormalFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileBGImageFocusedFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileBGImageClickedFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileBGImageHoverFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileBGImageMotionFile;

    public global::System.Windows.Media.Imaging.BitmapImage TileBGImageActiveAppFile;

    /// <summary>
    /// This image is restored on mouse leave and on lost focus, while a release restores
    /// TileBGImageNormalFile instead, so the two can differ.
    /// </summary>
    public global::System.Windows.Media.Imaging.BitmapImage TileImageCurrentNormalFile;

    /// <summary>
    /// This value is stored as a long but sent through an unchecked int cast, so only its low 32
    /// bits reach SendMessage. For example, 0x1_0000_C001 arrives as 0xC001.
    /// </summary>
    public long RegisteredMessage;

    /// <summary>
    /// When this is null or empty, no program is started or activated, but the message to the
    /// service window is still sent.
    /// </summary>
    public string TileAppExecuteFilePath;

    public long TileOriginalSizeHeight;

    public long TileOriginalSizeWidth;

    /// <summary>
    /// This title is used both for the FindWindow lookup and as the argument to AppActivate.
    /// </summary>
    public string TileAppName;

    public string TileAppClassName;

    /// <summary>
    /// This holds the process ID that Shell returns. It is only updated when a new program is
    /// started, not when an existing window is restored.
    /// </summary>
    public int ExecuteReturn;

    /// <summary>
    /// This flag is set by a left-button press or a Return key-down and cleared by any release
    /// path, mouse leave or lost focus. A press that starts elsewhere and is released over the tile
    /// therefore does nothing.
    /// </summary>
    public bool MouseDownState;

    /// <summary>
    /// Because this clears MouseDownState, moving the pointer out of the tile before releasing
    /// cancels the launch.
    /// </summary>
    private void MotionTileAnimationMouseLeave()
    {
        this.BGImage.Source = this.TileImageCurrentNormalFile;
            this.MotionImage.Visibility = global::System.Windows.Visibility.Hidden;
            MouseDownState = false;
        }

    private void MotionTileAnimationMouseOver()
    {
            // Each call starts a new 0-to-1 opacity animation, which replaces any animation still
            // running. Re-entering the tile therefore restarts the fade from fully transparent.
            global::System.Windows.Media.Animation.DoubleAnimation highlightFade = new global::System.Windows.Media.Animation.DoubleAnimation();
            highlightFade.From = 0;
            highlightFade.To = 1;
            // The expression .5*1000 gives a fade of 500 ms.
            highlightFade.Duration = new global::System.Windows.Duration(global::System.TimeSpan.FromMilliseconds(.5*1000));
            this.MotionImage.BeginAnimation(global::System.Windows.UIElement.OpacityProperty, highlightFade);
        }

    private void BraraTraTileImage_GotFocus(object sender, global::System.Windows.RoutedEventArgs e)
    {
        // GotFocus bubbles, so this also runs when a child such as TileGrid takes focus, for
        // example after the Focus call in the mouse-enter handler.
        this.TileGrid_GotFocus(sender, e);
        }

    private void BraraTraTileImage_KeyDown(object sender, global::System.Windows.Input.KeyEventArgs e)
    {
            // Only Return arms the tile. Unlike the mouse press, this leaves the motion overlay
            // visible.
            if (e.Key == global::System.Windows.Input.Key.Return)
            {
                this.BGImage.Source = this.TileBGImageClickedFile;
                MouseDownState = true;
            }

        }

    private void BraraTraTileImage_MouseLeftButtonUp(object sender, global::System.Windows.Input.MouseButtonEventArgs e)
    {
            // A default IntPtr is IntPtr.Zero, which serves as the "no window found" value in the
            // comparisons below.
            System.IntPtr zero = new global::System.IntPtr();
            // The background is reset on every left-button release, even one that arms nothing.
            this.BGImage.Source = this.TileBGImageNormalFile ;

            if (MouseDownState )
            {
                if (!string.IsNullOrEmpty(TileAppExecuteFilePath))
                {
                    try
                    {
                        // InStr returns a 1-based position, or 0 when the text is absent.
                        // Upper-casing first lets ".bat" in any case match. For example,
                        // "c:\tools\run.bat" becomes "C:\TOOLS\RUN.BAT", InStr gives 13, and the
                        // batch branch is taken.
                        if (global::Microsoft.VisualBasic.Strings.InStr(TileAppExecuteFilePath.ToUpper(), ".BAT", global::Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                        {
                            System.IntPtr appWindow = new global::System.IntPtr();
                            // FindWindow takes both strings by reference as VB-style strings, so
                            // the fields are passed by ref. A match needs both the class and the
                            // title. If either field is null, that part acts as a wildcard; with both
                            // null no lookup is made, since any window would match.
                            appWindow = TileAppClassName == null && TileAppName == null ? zero : FindWindow(ref TileAppClassName, ref TileAppName);
                            if (appWindow != zero)
                            {
                                // Any exception from AppActivate lands in the catch below, so
                                // ShowWindow is then skipped.
                                global::Microsoft.VisualBasic.Interaction.AppActivate(TileAppName);
                                // SW_RESTORE brings a minimised program back to its normal
                                // size instead of a second copy being started.
                                ShowWindow(appWindow, (int)ShowWindowStyle.SW_RESTORE);
                            }
                            else
                            {
                                // The batch file is started with a hidden window. With Wait set to
                                // false, Shell returns as soon as the process starts.
                                this.ExecuteReturn = global::Microsoft.VisualBasic.Interaction.Shell(TileAppExecuteFilePath, global::Microsoft.VisualBasic.AppWinStyle.Hide, false);
                            }
                        }
                        else
                        {
                            System.IntPtr appWindow = new global::System.IntPtr();
                            appWindow = TileAppClassName == null && TileAppName == null ? zero : FindWindow(ref TileAppClassName, ref TileAppName);
                            if (appWindow != zero)
                            {
                                global::Microsoft.VisualBasic.Interaction.AppActivate(TileAppName);
                                ShowWindow(appWindow, (int)ShowWindowStyle.SW_RESTORE);
                            }
                            else
                            {
                                // Other programs are started in a normal, focused window.
                                this.ExecuteReturn = global::Microsoft.VisualBasic.Interaction.Shell(TileAppExecuteFilePath, global::Microsoft.VisualBasic.AppWinStyle.NormalFocus, false);
                            }
                        }
                    }
                    catch (global::System.Exception exception)
                    {
                        System.Exception ProjectError = exception;
                        // Launch errors are swallowed and the VB error state is reset, so a failed
                        // start still falls through to the notification below.
                        global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
                // This runs whether or not a path was set and whether or not the launch succeeded.
                try
                {
                    string sLPWINDOWNAME = "MSServiceWindow";
                    string sLPCLASSNAME = null;
                    // The class slot gets null and the title slot gets "MSServiceWindow": a WPF
                    // window's class name is WPF's own, so the service window is found by its
                    // title, as in its own lookups.
                    System.IntPtr serviceWindow = FindWindow(ref sLPCLASSNAME, ref sLPWINDOWNAME);
                    System.IntPtr wParam = (System.IntPtr)0;
                    // Both message parameters are fixed. The ToInt32 round trip below leaves
                    // lParam at 4.
                    System.IntPtr lParam = (System.IntPtr)4;
                    System.IntPtr msgResult = SendMessage(serviceWindow, unchecked((int)this.RegisteredMessage), wParam, ((System.IntPtr)lParam.ToInt32()));
                }
                catch (global::System.Exception oException)
                {
                    System.Exception ProjectError = oException;
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
                // Clearing the flag means a later release without a new press launches nothing.
                MouseDownState = false;
            }
        }

    /// <summary>
    /// This repeats the mouse-up launch steps exactly, so a change to the launch logic has to be
    /// made in both handlers.
    /// </summary>
    private void BraraTraTileImage_KeyUp(object sender, global::System.Windows.Input.KeyEventArgs e)
    {
            System.IntPtr zero = new global::System.IntPtr();
            // Return launches on key-up instead of key-down, like the mouse path. Key-down only
            // shows the pressed image. Like the mouse path, only a press that began on this tile
            // launches, and the release clears it.
            if (e.Key == global::System.Windows.Input.Key.Return && MouseDownState)
            {
                // Other keys, or a Return release without an armed press, leave the background as
                // it is.
                this.BGImage.Source = this.TileBGImageNormalFile;

                if (!string.IsNullOrEmpty(TileAppExecuteFilePath))
                {
                    try
                    {
                        //batch file executing 
                        if (global::Microsoft.VisualBasic.Strings.InStr(TileAppExecuteFilePath.ToUpper(), ".BAT", global::Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                        {
                            System.IntPtr appWindow = new global::System.IntPtr();
                            appWindow = TileAppClassName == null && TileAppName == null ? zero : FindWindow(ref TileAppClassName, ref TileAppName);
                            if (appWindow != zero)
                            {
                                global::Microsoft.VisualBasic.Interaction.AppActivate(TileAppName);
                                ShowWindow(appWindow, (int)ShowWindowStyle.SW_RESTORE);
                            }
                            else
                            {
                                // As on the mouse path, batch files run hidden and Shell does not
                                // wait for them.
                                this.ExecuteReturn = global::Microsoft.VisualBasic.Interaction.Shell(TileAppExecuteFilePath, global::Microsoft.VisualBasic.AppWinStyle.Hide, false);
                            }
                        }
                        //exe file executing
                        else
                        {
                            System.IntPtr appWindow = new global::System.IntPtr();
                            appWindow = TileAppClassName == null && TileAppName == null ? zero : FindWindow(ref TileAppClassName, ref TileAppName);
                            if (appWindow != zero)
                            {
                                global::Microsoft.VisualBasic.Interaction.AppActivate(TileAppName);
                                ShowWindow(appWindow, (int)ShowWindowStyle.SW_RESTORE);
                            }
                            else
                            {
                                // Non-batch programs open in a normal, focused window.
                                this.ExecuteReturn = global::Microsoft.VisualBasic.Interaction.Shell(TileAppExecuteFilePath, global::Microsoft.VisualBasic.AppWinStyle.NormalFocus, false);
                            }
                        }
                    }
                    catch (global::System.Exception exception)
                    {
                        System.Exception ProjectError = exception;
                        // The exception is discarded so that the service notification below still
                        // runs.
                        global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
                try
                {
                    string sLPWINDOWNAME = "MSServiceWindow";
                    string sLPCLASSNAME = null;
                    System.IntPtr serviceWindow = FindWindow(ref sLPCLASSNAME, ref sLPWINDOWNAME);
                    System.IntPtr wParam = (System.IntPtr)0;
                    System.IntPtr lParam = (System.IntPtr)4;
                    System.IntPtr msgResult = SendMessage(serviceWindow, unchecked((int)this.RegisteredMessage), wParam, ((System.IntPtr)lParam.ToInt32()));
                }
                catch (global::System.Exception oException)
                {
                    System.Exception ProjectError = oException;
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
                // This disarms the tile so that another Return key-up does not launch a second
                // time.
                MouseDownState = false;
            }
        }

    private void BraraTraTileImage_LostFocus(object sender, global::System.Windows.RoutedEventArgs e)
    {
        // Losing focus also disarms the tile, so pressing Return and then tabbing away does not
        // launch on key-up.
        this.MotionTileAnimationMouseLeave();
        }

    private void TileGrid_GotFocus(object sender, global::System.Windows.RoutedEventArgs e)
    {
            // Mouse down and leave hide the overlay, so it becomes visible again only here.
            this.MotionImage.Visibility = global::System.Windows.Visibility.Visible;
            this.MotionTileAnimationMouseOver();
        }

    private void TileGrid_MouseEnter(object sender, global::System.Windows.Input.MouseEventArgs e)
    {
        }

    private void TileGrid_MouseLeave(object sender, global::System.Windows.Input.MouseEventArgs e)
    {
        }

    private void BraraTraTileImage_MouseLeftButtonDown(object sender, global::System.Windows.Input.MouseButtonEventArgs e)
    {
                // The motion overlay is hidden so that only the pressed background shows while the
                // button is held.
                this.BGImage.Source = this.TileBGImageClickedFile ;
                this.MotionImage.Visibility = global::System.Windows.Visibility.Hidden;

                MouseDownState = true;
        }

    private void BraraTraTileImage_MouseEnter(object sender, global::System.Windows.Input.MouseEventArgs e)
    {
            // Giving TileGrid keyboard focus lets Return work after hovering. The direct call
            // below still runs the highlight even if Focus fails.
            this.TileGrid.Focus();
            TileGrid_GotFocus(sender, e);
        }

    private void BraraTraTileImage_MouseLeave(object sender, global::System.Windows.Input.MouseEventArgs e)
    {
           // Mouse leave is handled exactly like lost focus: the normal image is restored, the
           // overlay hidden and the press cancelled.
           this.BraraTraTileImage_LostFocus(sender, e);
        }

    public BraraTraTileImage()
    {
        // The handlers are wired in code rather than in XAML. BGImage, MotionImage and TileGrid
        // come from InitializeComponent, which runs at the end of the constructor, before any of
        // these events can fire.
        this.MouseRightButtonDown += new global::System.Windows.Input.MouseButtonEventHandler(this.BraraTraTileImage_MouseRightButtonDown);
        this.MouseMove += new global::System.Windows.Input.MouseEventHandler(this.BraraTraTileImage_MouseMove);
        this.PreviewMouseMove += new global::System.Windows.Input.MouseEventHandler(this.BraraTraTileImage_PreviewMouseMove);
        this.MouseRightButtonUp += new global::System.Windows.Input.MouseButtonEventHandler(this.BraraTraTileImage_MouseRightButtonUp);
        this.GotFocus += new global::System.Windows.RoutedEventHandler(this.BraraTraTileImage_GotFocus);
        this.KeyDown += new global::System.Windows.Input.KeyEventHandler(this.BraraTraTileImage_KeyDown);
        this.MouseLeftButtonUp += new global::System.Windows.Input.MouseButtonEventHandler(this.BraraTraTileImage_MouseLeftButtonUp);
        this.KeyUp += new global::System.Windows.Input.KeyEventHandler(this.BraraTraTileImage_KeyUp);
        this.LostFocus += new global::System.Windows.RoutedEventHandler(this.BraraTraTileImage_LostFocus);
        this.MouseLeftButtonDown += new global::System.Windows.Input.MouseButtonEventHandler(this.BraraTraTileImage_MouseLeftButtonDown);
        this.MouseEnter += new global::System.Windows.Input.MouseEventHandler(this.BraraTraTileImage_MouseEnter);
        // The empty BitmapImages are created before InitializeComponent, so the image fields are
        // non-null as soon as the control exists.
        this.MouseLeave += new global::System.Windows.Input.MouseEventHandler(this.BraraTraTileImage_MouseLeave); TileImageNormalFile =new global::System.Windows.Media.Imaging.BitmapImage();TileImageFocusedFile =new global::System.Windows.Media.Imaging.BitmapImage();TileImageClickedFile =new global::System.Windows.Media.Imaging.BitmapImage();TileBGImageNormalFile =new global::System.Windows.Media.Imaging.BitmapImage();TileBGImageFocusedFile =new global::System.Windows.Media.Imaging.BitmapImage();TileBGImageClickedFile =new global::System.Windows.Media.Imaging.BitmapImage();TileBGImageHoverFile =new global::System.Windows.Media.Imaging.BitmapImage();TileBGImageMotionFile =new global::System.Windows.Media.Imaging.BitmapImage();TileBGImageActiveAppFile =new global::System.Windows.Media.Imaging.BitmapImage();TileImageCurrentNormalFile =new global::System.Windows.Media.Imaging.BitmapImage();this.InitializeComponent();   }

    private void BraraTraTileImage_MouseRightButtonDown(object sender, global::System.Windows.Input.MouseButtonEventArgs e)
    {
    }

    private void BraraTraTileImage_MouseMove(object sender, global::System.Windows.Input.MouseEventArgs e)
    {
    }

    private void BraraTraTileImage_PreviewMouseMove(object sender, global::System.Windows.Input.MouseEventArgs e)
    {
    }

    private void BraraTraTileImage_MouseRightButtonUp(object sender, global::System.Windows.Input.MouseButtonEventArgs e)
    {
    }
    }
}
#pragma warning restore 1591

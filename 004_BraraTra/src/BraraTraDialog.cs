/*
 * Shows a row of tiles in StackPanel1 as a window that fades in and out. SMDialogFadeIn plays the
 * storyboard named by SMDialogFadeInEffect and starts DisplayWindowFocusTimer. That timer's tick
 * activates the window through a native call, focuses it and sets SMDialogActive. Losing
 * activation, Escape or a click on the canvas runs SMDialogFadeOut, which plays the fade-out
 * storyboard and starts DisplayDialogHideTimer. Its tick hides the window, resets every tile to
 * its normal image and clears SMDialogActive. Alt hides the window at once, with no fade.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
namespace BraraTra
{
	[DesignerGenerated()]
	public partial class BraraTraDialog : Window
	{

		/// <summary>
		/// Started by SMDialogFadeOut and stopped by SMDialogFadeIn. WinForms timers tick on the UI
		/// thread's message loop, so the tick handler can touch the window directly.
		/// </summary>
		public System.Windows.Forms.Timer DisplayDialogHideTimer;
		/// <summary>
		/// Started by SMDialogFadeIn with a 600 ms interval, so it fires just after the 500 ms
		/// fade-in has ended.
		/// </summary>
		public System.Windows.Forms.Timer DisplayWindowFocusTimer;
		private Storyboard MouseMotion1;
		private Storyboard MouseMotion2;
		private Storyboard MouseMotion3;
		private Storyboard MouseMotion4;
		private Storyboard MouseMotion5;
        public BitmapImage NormalItemGraphic1;
        public BitmapImage NormalItemGraphic2;
        public BitmapImage NormalItemGraphic3;
        public BitmapImage NormalItemGraphic4;
        public BitmapImage NormalItemGraphic5;
        public BitmapImage MouseEnterItemGraphic1;
        public BitmapImage MouseEnterItemGraphic2;
        public BitmapImage MouseEnterItemGraphic3;
        public BitmapImage MouseEnterItemGraphic4;
        public BitmapImage MouseEnterItemGraphic5;
        public BitmapImage MouseDownItemGraphic1;
        public BitmapImage MouseDownItemGraphic2;
        public BitmapImage MouseDownItemGraphic3;
        public BitmapImage MouseDownItemGraphic4;
        public BitmapImage MouseDownItemGraphic5;
        public string ExecuteItemFullFilePath1;
        public string ExecuteItemFullFilePath2;
        public string ExecuteItemFullFilePath3;
        public string ExecuteItemFullFilePath4;
        public string ExecuteItemFullFilePath5;
        /// <summary>
        /// Resource keys of the fade storyboards. They must be set before either fade method runs,
        /// because FindResource throws on a null or unknown key.
        /// </summary>
        public string SMDialogFadeInEffect;
        public string SMDialogFadeOutEffect;
        /// <summary>
        /// These flags choose which native export activates the window. If both are true, both
        /// exports are called, the 64-bit one first.
        /// </summary>
        public bool OSThirtyTwoBits;
        public bool OSSixtyFourBits;
        public bool DemoModeFlag;
		/// <summary>
		/// True while the dialog is shown and focused. It is cleared on every path that hides the
		/// dialog.
		/// </summary>
		public bool SMDialogActive;
		private int ExecuteReturn;

		public IntPtr HWND_TOP;
		public IntPtr HWND_BOTTOM;
		public IntPtr HWND_TOPMOST;
		public IntPtr HWND_NOTOPMOST;
		public object SWP_SHOWWINDOW;
		public object SWP_NOSIZE;
		public object SWP_NOMOVE;
		public object WS_EX_NOACTIVATE;
		public object GWL_EXSTYLE;
		public bool FirstTimeShow;

		public BraraTraDialog() : base()
		{
			GotFocus += new RoutedEventHandler(SMDialog_GotFocus);
			Initialized += new EventHandler(SMDialog_Initialized);
			KeyDown += new KeyEventHandler(SMDialog_KeyDown);
			KeyUp += new KeyEventHandler(SMDialog_KeyUp);
			Loaded += new RoutedEventHandler(SMDialog_Loaded);


			Activated += new EventHandler(SMDialog_Activated);
			Closing += new System.ComponentModel.CancelEventHandler(SMDialog_Closing);
			Deactivated += new EventHandler(SMDialog_Deactivated);

			DisplayDialogHideTimer = new System.Windows.Forms.Timer();
			DisplayWindowFocusTimer = new System.Windows.Forms.Timer();
			// Each timer gets its Tick handler once here; the fades only start and stop them.
			DisplayDialogHideTimer.Tick += delegate
			{
				TickEventHandler();
			};
			DisplayWindowFocusTimer.Tick += delegate
			{
				DisplayWindowFocusTimerEventHandler();
			};

			// Standard Win32 values: the insert-after handles for SetWindowPos, its SWP_ flags,
			// the GWL_EXSTYLE index (-20) and the WS_EX_NOACTIVATE extended style bit.
			HWND_TOP = (IntPtr)(0);
			HWND_BOTTOM = (IntPtr)1;
			HWND_TOPMOST = (IntPtr)(-1);
			HWND_NOTOPMOST = (IntPtr)(-2);
			SWP_SHOWWINDOW = 0x0040;
			SWP_NOSIZE = 0x0001;
			SWP_NOMOVE = 0x0002;
			WS_EX_NOACTIVATE = 0x8000000;
			GWL_EXSTYLE = (-20);

			// Loads the XAML, which creates StackPanel1, ScrollViewer1 and the storyboard
			// resources.
			InitializeComponent();
		}

		#region "Windows API/DLL calls"

		/// <summary>
		/// VBByRefStr passes the strings by reference in ANSI form, the way Visual Basic marshals
		/// them.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "FindWindowA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern IntPtr FindWindow([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpClassName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpWindowName);

		[DllImport("user32.dll", EntryPoint = "SendMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern long SendMessage(long hwnd, long wMsg, long wParam, long lParam);

		[DllImport("user32.dll", EntryPoint = "SetFocus", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern long SetFocus(long hwnd);
		[DllImport("user32.dll", EntryPoint = "SetActiveWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern IntPtr SetActiveWindow(IntPtr hwnd);

		[DllImport("user32.dll", EntryPoint = "RegisterWindowMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern UInt32 RegisterWindowMessage([MarshalAs(UnmanagedType.VBByRefStr)] ref string sMsg);

		[DllImport("User32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "SetForegroundWindow")]
		private static extern Boolean SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32", EntryPoint = "SetWindowPos", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern long SetWindowPos(IntPtr hwnd, IntPtr hWndInsertAfter, long X, long Y, long cx, long cy, long wFlags);

		/// <summary>
		/// The same export is imported from a 32-bit and a 64-bit DLL. DllImport binds only on the
		/// first call, so only the DLL that is actually called has to load.
		/// </summary>
		[DllImport("HPShared32.dll", EntryPoint = "ActiveBraraTra", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern bool ActiveBraraTra32();

		[DllImport("HPShared64.dll", EntryPoint = "ActiveBraraTra", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern bool ActiveBraraTra64();
		#endregion

        private void SMDialog_Activated(object sender, EventArgs e)
        {
        }

        private void SMDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void SMDialog_Deactivated(object sender, EventArgs e)
        {
            // When the user activates another window, the dialog fades away.
            SMDialogFadeOut();
        }

		public void SMDialogFadeIn()
		{

			// A hide still pending from an earlier fade-out would otherwise hide the window while
			// it is fading in.
			DisplayDialogHideTimer.Stop();

			// Starting at zero opacity makes the fade run from fully invisible.
			this.Opacity = 0;

			Storyboard fade = (Storyboard)(FindResource(SMDialogFadeInEffect));

			// This overrides the storyboard's own duration. Child timelines longer than 500 ms are
			// cut off.
			fade.Duration = TimeSpan.FromMilliseconds(500);

			Topmost = true;
			this.BeginStoryboard(fade);
			// Starting the focus step 100 ms after the fade-in has finished.
			DisplayWindowFocusTimer.Interval = 600;
			DisplayWindowFocusTimer.Start();
		}

		public void DisplayWindowFocusTimerEventHandler()
		{
			// Called when DisplayWindowFocusTimer fires the Tick event.

			bool Result;
			if (OSSixtyFourBits)
			{
				Result = ActiveBraraTra64();
			}

			// If neither flag is set, only the WPF Focus call below runs.
			if (OSThirtyTwoBits)
			{
				Result = ActiveBraraTra32();
			}

			this.Focus();

			// Stopping the timer here makes it fire only once for each fade-in.
			DisplayWindowFocusTimer.Stop();

			SMDialogActive = true;
		}

		public void SMDialogFadeInStop()
		{

			RemoveStoryboard RemoveEffect = new RemoveStoryboard();
			RemoveEffect.BeginStoryboardName = SMDialogFadeInEffect;

		}

		public void SMDialogFadeOut()
		{


			// If the user fades out within 600 ms of a fade-in, this stop keeps the focus tick
			// from refocusing the window and marking it active again.
			DisplayWindowFocusTimer.Stop();

			Storyboard fade = (Storyboard)(FindResource(SMDialogFadeOutEffect));

			fade.Duration = TimeSpan.FromMilliseconds(500);
			this.BeginStoryboard(fade);

			// Topmost is dropped at once, while the fade is still running.
			Topmost = false;

			// The 500 ms interval matches the fade-out, so the hide happens when the window has
			// just reached full transparency.
			DisplayDialogHideTimer.Start();
			DisplayDialogHideTimer.Interval = 500;
        }

		public void TickEventHandler()
		{
			// Called when DisplayDialogHideTimer fires the Tick event.
			this.Hide();
			DisplayDialogHideTimer.Stop();

			// Every tile is reset to its normal background, so the next show has no hover or
			// pressed image left over. Each child must be a BraraTraTileImage, otherwise the cast
			// throws. The index i runs from 1 to Count and is used as i - 1.
			int TileCount = StackPanel1.Children.Count;
			for (int i = 1; i <= TileCount; i++)
			{
				var MyTileImage = (BraraTraTileImage)StackPanel1.Children[i - 1];
				MyTileImage.TileImageCurrentNormalFile = MyTileImage.TileBGImageNormalFile;
				MyTileImage.BGImage.Source = MyTileImage.TileBGImageNormalFile;
				StackPanel1.Children[i - 1] = MyTileImage;
			}
			// The window stays transparent after the hide; SMDialogFadeIn also starts from zero.
			this.Opacity = 0;


			SMDialogActive = false;
			this.Hide();
		}

		public void SMDialogFadeOutStop()
		{
			RemoveStoryboard RemoveEffect = new RemoveStoryboard();
			RemoveEffect.BeginStoryboardName = SMDialogFadeOutEffect;
			SMDialogActive = false;
		}

		public void SMDialogSlideIn()
		{
			// Unlike the fades, this plays a storyboard under a fixed key with the duration set in
			// the resource. It marks the dialog active and focuses it immediately, without the
			// timer.
			Storyboard fade = (Storyboard)(FindResource("SMDialogSlideInEffect"));
			this.BeginStoryboard(fade);
			SMDialogActive = true;
			this.Focus();
		}

		public void SMDialogZoomIn()
		{
			Storyboard fade = (Storyboard)(FindResource("SMDialogZoomInEffect"));
			this.BeginStoryboard(fade);
			SMDialogActive = true;
			this.Focus();
		}

		public void SMDialogZoomOut()
		{
			Storyboard fade = (Storyboard)(FindResource("SMDialogZoomOutEffect"));
			this.BeginStoryboard(fade);
			SMDialogActive = true;
			this.Focus();
		}

		public void SMDialogRotate()
		{
			// Runs for five seconds and, unlike the slide and zoom methods, does not call Focus.
			Storyboard rotateAnimate = (Storyboard)(FindResource("SMDialogRotate"));
			rotateAnimate.Duration = TimeSpan.FromSeconds(5);
			this.BeginStoryboard(rotateAnimate);
			SMDialogActive = true;
		}


		public void SMDialogRotateStop()
		{
			RemoveStoryboard RemoveEffect = new RemoveStoryboard();
			RemoveEffect.BeginStoryboardName = "BackGroundRotate";

		}




		private void SMDialog_GotFocus(object sender, RoutedEventArgs e)
		{

		}

		private void SMDialog_Initialized(object sender, EventArgs e)
		{

		}

		private void SMDialog_KeyDown(object sender, KeyEventArgs e)
		{

			// While Alt is held, WPF reports Key as Key.System and the real key in SystemKey. The
			// non-short-circuit | only evaluates both comparisons.
			if (e.SystemKey == Key.LeftAlt | e.SystemKey == Key.RightAlt)
			{


				// Stops any pending focus tick, which would otherwise set SMDialogActive back to
				// true after the hide.
				DisplayWindowFocusTimer.Stop();



				// Hides at once without a fade. The opacity is zeroed so a later fade-in starts
				// invisible.
				this.Opacity = 0;
				this.Hide();



				SMDialogActive = false;
			}
		}

		private void SMDialog_KeyUp(object sender, KeyEventArgs e)
		{
			// Reacting on key-up means the Escape press is finished before the window fades.
			if (e.Key == Key.Escape)
			{
				SMDialogFadeOut();
			}

		}
        
        private void SMDialog_Loaded(object sender, RoutedEventArgs e)
		{
			// Get SMDialog HWND
			try
			{
				string className = null;
				string windowName = "SMDialog";
				// Searches any window class for a top-level window titled "SMDialog".
				IntPtr SMDIALOG = FindWindow(ref className, ref windowName);
			}
			catch (Exception ex)
			{
				// Any error is recorded in the Visual Basic runtime's error state and cleared
				// right away, so a failed lookup does not stop loading.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}


        private void Canvas1_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Clicking the canvas background closes the dialog with the normal fade.
            SMDialogFadeOut();
		}

		/// <summary>
		/// Focus given to the scroll viewer itself is forwarded to the second tile, when there is
		/// one. GotFocus also bubbles up from the tiles, and those keep their focus.
		/// </summary>
		private void ScrollViewer1_GotFocus(object sender, RoutedEventArgs e)
		{
			if (e.OriginalSource == ScrollViewer1 && StackPanel1.Children.Count > 1)
			{
				StackPanel1.Children[1].Focus();
			}
		}
	}
}

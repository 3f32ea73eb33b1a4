/*
 * Shows a transient on-screen display window that hides itself when a timer ticks. Loading the
 * window sets OSDActiveFlag and starts DisplayDialogHideTimer. The first tick hides the window and
 * clears the flag.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace BraraTra
{
	[DesignerGenerated()]
	public partial class SMOSD : Window
	{

		/// <summary>
		/// True from load until the hide tick. This lets callers see whether the display is
		/// currently visible.
		/// </summary>
		public bool OSDActiveFlag;
		/// <summary>
		/// A WinForms timer, so its tick runs on the UI thread. This class does not set an interval
		/// on it.
		/// </summary>
		public System.Windows.Forms.Timer DisplayDialogHideTimer;
		public DoubleAnimation VolumeAnimation;

		public SMOSD() : base()
		{

			Loaded += new RoutedEventHandler(SMOSD_Loaded);
			Initialized += new EventHandler(SMOSD_Initialized);
			DisplayDialogHideTimer = new System.Windows.Forms.Timer();
            VolumeAnimation = new DoubleAnimation();

            InitializeComponent();
		}

		#region "Windows API/DLL calls"

		[DllImport("user32.dll", EntryPoint = "GetWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern IntPtr GetWindow([In()] IntPtr hwnd, [In()] long wCmd);

		[DllImport("User32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion

        /// <summary>
        /// Hides the display, stops the hide timer and clears the active flag, so callers can tell it
        /// is no longer shown. Callers restart the timer when they show it again.
        /// </summary>
        public void TickEventHandler()
        {
            DisplayDialogHideTimer.Stop();
            this.Hide();
            this.OSDActiveFlag = false;
        }

		private void SMOSD_Initialized(object sender, EventArgs e)
		{

		}

        private void SMOSD_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag is set and the timer started when the window first loads, so the display
            // hides itself after one tick.
            OSDActiveFlag = true; 
            DisplayDialogHideTimer.Start();
            // The Tick handler is attached here rather than in the constructor, so it exists only
            // after the window has loaded.
            DisplayDialogHideTimer.Tick += delegate
			{
				TickEventHandler();
			};
        }
    }
}

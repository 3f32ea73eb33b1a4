// Stand-in for ZXing.Net.Mobile.Forms' scanner view. A camera is a device, so this view reads
// nothing itself: the host hands it a scanned code through RaiseScanResult, and it passes the code
// on to ScanResultCommand while IsScanning is set, as the camera-backed view would.
using System.Windows.Input;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty ScanResultCommandProperty =
            BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

        /// <summary>Asks the camera to refocus; there is no camera here.</summary>
        public void AutoFocus() { }

        /// <summary>Delivers a code read by the (host's) camera; ignored while not scanning.</summary>
        public void RaiseScanResult(Result result)
        {
            if (IsScanning && ScanResultCommand?.CanExecute(result) == true)
            {
                ScanResultCommand.Execute(result);
            }
        }
    }
}

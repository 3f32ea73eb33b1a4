using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using BraraTra.ViewModels;
using ZXing.Net.Mobile.Forms;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QrReaderView : ContentPage
    {


        public static readonly BindableProperty QrWindowSizeProperty = BindableProperty.Create(nameof(QrWindowSize),
                                                                                           typeof(double),
                                                                                           typeof(QrReaderView),
                                                                                           0d,
                                                                                           BindingMode.OneWay);

        /// <summary>
        /// this value will be updated with the size of the QR window (as is shown on screen) 
        /// This will be important as the blurries should only cover until the QR frame and not the whole page
        /// </summary>
        public double QrWindowSize
        {
            get => (double)GetValue(QrWindowSizeProperty);
            set => SetValue(QrWindowSizeProperty, value);
        }

        public QrReaderView()
        {
            InitializeComponent();

            var displayInfo = DeviceDisplay.MainDisplayInfo;
            var windowWidth = displayInfo.Width / displayInfo.Density;
            // Device-independent width times 0.75, capped at 300; a 360-wide screen gives 270, a
            // 480-wide one gives 300.
            QrWindowSize = Math.Min(windowWidth * 0.75, 300);

        }

        private ZXingScannerView scannerView;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Created only once, on first appearance, and only when the binding context is a
            // QrReaderViewModel; later appearances reuse the same scanner and start it again.
            if (scannerView == null)
            {
                if (BindingContext is QrReaderViewModel viewModel)
                {
                    LoadScannerView(viewModel);
                }
            }
            else
            {
                scannerView.IsScanning = true;
            }
        }

        /// <summary>
        /// Stops the camera while the page is not shown.
        /// </summary>
        protected override void OnDisappearing()
        {
            if (scannerView != null)
                scannerView.IsScanning = false;
            base.OnDisappearing();
        }

        private void LoadScannerView(QrReaderViewModel viewModel)
        {
            if (viewModel == null) return;
            if (scannerView != null) return;

            scannerView = new ZXingScannerView
            {
                IsScanning = true,
            };
            // The scan result goes to the view model's command through the page's binding context.
            scannerView.SetBinding(ZXingScannerView.ScanResultCommandProperty, nameof(QrReaderViewModel.ScanResultCommand));
            AbsoluteLayout.SetLayoutBounds(scannerView, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(scannerView, AbsoluteLayoutFlags.All);
            // Inserted at index 0 so the camera draws beneath the dim overlay, frame, banner and
            // spinner.
            container.Children.Insert(0, scannerView);
        }

        private void ContainerTapped(object sender, EventArgs e)
        {
            if (scannerView == null) return;
            // Tapping resumes scanning if it was stopped, then asks the camera to refocus.
            scannerView.IsScanning = true;
            scannerView.AutoFocus();
        }

        /// <summary>
        /// Recomputed on every layout pass so the frame follows rotation or window changes; it uses
        /// the display width, not the width argument, so it sizes from the screen rather than the
        /// allocated page.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            var windowWidth = displayInfo.Width / displayInfo.Density;
            QrWindowSize = Math.Min(windowWidth * 0.75, 300);

            base.OnSizeAllocated(width, height);
        }

    }
}

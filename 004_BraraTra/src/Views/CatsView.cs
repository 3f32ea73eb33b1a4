/*
 * Sizes the cat images to half the main display's width minus 14 and exposes that through a
 * one-way bindable property for the page's XAML. The value is set before the XAML loads and
 * recomputed whenever the page is given a new size.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Xamarin.Essentials;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CatsView : ContentPage
    {
        public static readonly BindableProperty CatImageSizeProperty =
            BindableProperty.Create(nameof(CatImageSize), typeof(double), typeof(CatsView), default(double), BindingMode.OneWay);
        public double CatImageSize
        {
            get => (double)GetValue(CatImageSizeProperty);
            set => SetValue(CatImageSizeProperty, value);
        }

        public CatsView()
        {
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;

            // Dividing raw pixels by density gives device-independent units, e.g. 1080 / 3 = 360,
            // so the size becomes 360 / 2 - 14 = 166.
            double screenWidth = mainDisplayInfo.Width / mainDisplayInfo.Density;

            // Set before InitializeComponent so bindings read the computed size rather than the
            // zero default.
            CatImageSize = screenWidth / 2 - 14;

            InitializeComponent();
        }


        protected override void OnSizeAllocated(double width, double height)
        {
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;

            double screenWidth = mainDisplayInfo.Width / mainDisplayInfo.Density;

            // Uses the display's current width, not the width passed in.
            CatImageSize = screenWidth / 2 - 14;

            base.OnSizeAllocated(width, height);
        }
    }
}

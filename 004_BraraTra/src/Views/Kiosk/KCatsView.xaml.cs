/*
 * Sizes the kiosk page's cat images to a third of the main display's width, in device-independent
 * units. The size is exposed as a bindable property and recomputed on each layout pass.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views.Kiosk
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KCatsView : ContentPage
    {
        /// <summary>
        /// Holds 0 until the constructor assigns the computed size.
        /// </summary>
        public static readonly BindableProperty CatImageSizeProperty = BindableProperty.Create(
            nameof(CatImageSize),
            typeof(double),
            typeof(KCatsView),
            defaultValue: 0d,
            defaultBindingMode: BindingMode.OneWay
        );

        public double CatImageSize
        {
            get { return (double) GetValue(CatImageSizeProperty); }
            set { SetValue(CatImageSizeProperty, value); }
        }

        public KCatsView()
        {
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            var width = displayInfo.Width / displayInfo.Density;
            // Set before InitializeComponent, so the value is already in place when the XAML
            // loads. For example, 1080 px at density 3 gives 360, and 360 / 3 - 14 = 106.
            CatImageSize = (width / 3) - 14;
            InitializeComponent();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            var rawWidth = displayInfo.Width / displayInfo.Density;
            // Reads the display width rather than the allocated width parameter, so the page's own
            // size has no effect on the result.
            CatImageSize = (rawWidth / 3) - 14;
            base.OnSizeAllocated(width, height);
        }
    }
}

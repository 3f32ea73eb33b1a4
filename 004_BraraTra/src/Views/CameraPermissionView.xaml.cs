/*
 * Code-behind for a page whose layout is compiled from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraPermissionView : ContentPage
    {
        public CameraPermissionView()
        {
            // Loads the XAML-defined controls, which are unset before this call.
            InitializeComponent();
        }
    }
}

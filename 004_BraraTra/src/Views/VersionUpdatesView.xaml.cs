/*
 * Code-behind for a Xamarin.Forms page whose content comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VersionUpdatesView : ContentPage
    {
        public VersionUpdatesView()
        {
            // Builds the XAML-defined controls; the constructor does nothing else.
            InitializeComponent();

        }
    }
}

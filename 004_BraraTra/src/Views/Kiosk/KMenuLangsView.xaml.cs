/*
 * Builds a Xamarin.Forms page from its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views.Kiosk {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class KMenuLangsView : ContentPage {
        public KMenuLangsView () {
            // Loads the XAML content; named elements stay null until this runs.
            InitializeComponent ();
        }
    }
}

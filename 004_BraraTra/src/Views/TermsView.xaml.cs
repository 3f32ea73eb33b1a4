/*
 * Xamarin.Forms page whose XAML is compiled at build time and loaded on construction.
 */
namespace BraraTra.Views {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class TermsView : global::Xamarin.Forms.ContentPage {

        public TermsView() {
            // Builds the XAML-declared content; without this call the page shows nothing.
            InitializeComponent();
        }
    }
}

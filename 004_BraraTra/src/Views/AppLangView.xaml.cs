/*
 * Code-behind for a Xamarin.Forms page whose controls come from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppLangView : ContentPage
    {
        public AppLangView()
        {
            // Builds the XAML-declared controls.
            InitializeComponent();
        }
    }
}

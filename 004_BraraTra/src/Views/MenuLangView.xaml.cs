/*
 * Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuLangView : ContentPage
    {
        public MenuLangView()
        {
            // Builds the controls declared in XAML; named elements stay null until then.
            InitializeComponent();
        }
    }
}

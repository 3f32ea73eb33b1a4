/*
 * Xamarin.Forms page whose XAML layout is compiled at build time.
 */
namespace BraraTra.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestPage : ContentPage
    {
        public TestPage()
        {
            // Builds the controls declared in the paired XAML.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a settings page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsView : ContentPage
	{
		public SettingsView()
		{
			// Creates the XAML-declared controls, so it must precede any use of them.
			InitializeComponent();
			
		}


	}
}

/*
 * Xamarin.Forms page that sends the hardware back button to the bound view model's skip command
 * instead of normal back navigation.
 */
using BraraTra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedbackView : ContentPage
    {
        public FeedbackView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is FeedbackViewModel vm)
            {
                if (vm.SkipCommand.CanExecute(null))
                {
                    vm.SkipCommand.Execute(null);
                }
            }

            // Returning true consumes the press in every case, even when skipping isn't possible,
            // so the page never pops itself.
            return true;
        }
    }
}

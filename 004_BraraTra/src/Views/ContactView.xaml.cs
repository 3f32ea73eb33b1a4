/*
 * Code-behind for a contact page that clears the view model's message or telephone error whenever
 * the matching text changes.
 */
using BraraTra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactView : ContentPage
    {
        public ContactView()
        {
            InitializeComponent();
        }

        private void MsgTextChanged(object sender, TextChangedEventArgs e)
        {
            // The cast gives null when no ContactViewModel is bound, so the handler then does
            // nothing instead of throwing.
            var contactViewModel = BindingContext as ContactViewModel;
            if (contactViewModel != null)
                contactViewModel.MsgError = null;
        }

        private void TelTextChanged(object sender, TextChangedEventArgs e)
        {
            // Same guard as the message handler, here resetting the telephone error.
            var contactViewModel = BindingContext as ContactViewModel;
            if (contactViewModel != null)
                contactViewModel.TelError = null;
        }
    }
}

/*
 * Shows the review providers of the current business and opens a chosen provider's link in the
 * browser, while EndCommand closes the modal. The list is read once in the constructor from the
 * current business, so it stays null when no business is set and does not follow later business
 * changes.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using BraraTra.ViewModels.Base;
using Xamarin.Essentials;

namespace BraraTra.ViewModels
{
    public class ReviewViewModel : BaseViewModel
    {
        private List<BraraTra.Models.AppReviewProvider> reviewProviders;

        public List<BraraTra.Models.AppReviewProvider> ReviewProviders
        {
            get => reviewProviders;
            set
            {
                reviewProviders = value;
                RaisePropertyChanged(() => ReviewProviders);
            }
        }

        public System.Windows.Input.ICommand ReviewCommand { get;private set; }
        public System.Windows.Input.ICommand EndCommand { get;private set; }

        public ReviewViewModel()
        {
            ReviewCommand = new Command<string>(ReviewAsync);
            EndCommand = new Command(PopAsync);

            ReviewProviders = App.SettingsService.CurrentBiz?.Reviews;
        }
        async void ReviewAsync(string uriString)
        {
            // A link that is not an absolute URI string opens nothing.
            if (Uri.TryCreate(uriString, UriKind.Absolute, out var uri))
                await Browser.OpenAsync(uri);
        }

        async void PopAsync()
        {
            await App.NavigationService.PopModalAsync();
        }
    }
}

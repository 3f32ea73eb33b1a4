/*
 * Checks and posts a contact form. The message must not be blank, and a phone number, when given,
 * must be digits only; each failed check sets an error text for its field. A valid form is posted
 * to "contact/" with a ten-second timeout. On success a confirmation is shown and the modal
 * closes. Any other result or an exception shows an error alert, with a separate message when
 * there is no network access.
 */
using System.Text.RegularExpressions;
using System.Windows.Input;
using ApiServerCommon.Models.API;
using Melnevan.NetStandard.Communications.Models;
using Melnevan.NetStandard.Communications.Rest;
using BraraTra.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BraraTra.ViewModels
{
    public class ContactViewModel : BaseViewModel
    {
        Contact contact;
        string msgError;
        string telError;

        public Contact Contact
        {
            get { return contact; }
            set
            {
                contact = value;
                RaisePropertyChanged(() => Contact);
            }
        }

        public string MsgError
        {
            get { return msgError; }
            set
            {
                msgError = value;
                RaisePropertyChanged(() => MsgError);
            }
        }

        public string TelError
        {
            get { return telError; }
            set
            {
                telError = value;
                RaisePropertyChanged(() => TelError);
            }
        }

        public ICommand SendCommand { get; private set; }

        public ContactViewModel()
        {
            // Sets the field directly, so no change notification is raised during construction.
            contact = new Contact();
            SendCommand = new Command(SendTapped);
        }

        async void SendTapped()
        {
            // Example: Msg "   " trims to empty and fails. Tel "+123" fails ^[0-9]+$. An empty or
            // null Tel passes.
            if (string.IsNullOrEmpty(Contact.Msg?.Trim()) || (!string.IsNullOrEmpty(Contact.Tel) && !Regex.Match(Contact.Tel, @"^[0-9]+$").Success))
            {
                // Both checks run separately so that a single tap can set both error texts.
                if (string.IsNullOrEmpty(Contact.Msg?.Trim()))
                {
                    MsgError = Local.RequiredField;
                }

                if (!string.IsNullOrEmpty(Contact.Tel) && !Regex.Match(Contact.Tel, @"^[0-9]+$").Success)
                {
                    TelError = Local.InvalidPhone;
                }
            }
            else
            {
                try
                {
                    IsBusy = true;
                    // IsBusy is cleared in the catch block as well, because an exception skips the
                    // next line.
                    CdRes result = await App.RestUtil.HttpPost<Contact, CdRes>("contact/", Contact, UseToken.Internal, TimeOut: 10);
                    IsBusy = false;

                    // A null result counts as failure, because null never equals the Success code.
                    if (result?.Id == (int)ApiBaseMessage.Success)
                    {
                        await App.NavigationService.DisplayAlert(Local.SentSuccessfully, "", Local.Confirm);
                        await App.NavigationService.PopModalAsync();
                    }
                    else
                    {
                        await App.NavigationService.DisplayAlert(Local.ErrorOccurred, Local.TryAgain, Local.Confirm);
                    }
                }
                catch
                {
                    IsBusy = false;
                    // Connectivity is checked only after a failure, to choose which alert to show.
                    if (Connectivity.NetworkAccess == NetworkAccess.None)
                    {
                        await App.NavigationService.DisplayAlert(Local.NetworkError, Local.CheckConnection, Local.Confirm);
                    }
                    else
                    {
                        await App.NavigationService.DisplayAlert(Local.ErrorOccurred, "", Local.Confirm);
                    }
                }
            }
        }
    }
}

/*
 * Collects ratings for a list of feedback entries received on navigation and posts them for the
 * current table. Rate taps update the matching entry in place. Sending keeps only rated entries
 * and needs at least one. On success it stores the average, the business id and the time locally,
 * hides the feedback prompt on the service tab, closes this modal and may open a review page. Skip
 * shows that prompt again and closes the modal. Both paths find the service tab's view model by
 * searching the main tabbed page for a ServiceView root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ApiServerCommon.Models.API;
using Melnevan.NetStandard.Communications.Models;
using Melnevan.NetStandard.Communications.Rest;
using BraraTra.Models;
using BraraTra.ViewModels.Base;
using BraraTra.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BraraTra.ViewModels
{
    public class FeedbackViewModel : BaseViewModel
    {
        List<Feedback> feedbacks;

        public List<Feedback> Feedbacks
        {
            get { return feedbacks; }
            set
            {
                feedbacks = value;
                RaisePropertyChanged(() => Feedbacks);
            }
        }

        public ICommand RateCommand { get; private set; }
        public ICommand SendCommand { get; private set; }
        public ICommand SkipCommand { get; private set; }

        public FeedbackViewModel()
        {
            RateCommand = new Command<RateParameters>(SetFeedbackRate);
            SendCommand = new Command(SendFeedbackAsync);
            SkipCommand = new Command(PopAsync);
        }

        public override Task InitializeAsync(object navigationData)
        {
            // Only a List<Feedback> is taken; any other data leaves Feedbacks unchanged.
            if (navigationData is List<Feedback> fList)
            {
                Feedbacks = fList;
            }

            return base.InitializeAsync(navigationData);
        }

        void SetFeedbackRate(RateParameters rateParameters)
        {
            // A FeedbackId that matches no entry is ignored.
            Feedback feedback = Feedbacks.FirstOrDefault(f => f.Id == rateParameters.FeedbackId);
            if (feedback != null)
            {
                feedback.Rate = rateParameters.Rate;
            }
        }

        async void PopAsync()
        {
            // Skipping keeps the feedback prompt visible on the service tab so it can be opened
            // again.
            if (GetViewModelByPageType(typeof(ServiceView)) is ServiceViewModel vm)
            {
                vm.IsFeedbackVisible = true;
            }

            await App.NavigationService.PopModalAsync();
        }

        async void SendFeedbackAsync()
        {
            // The table guid forms the request URL and the business supplies the history record,
            // so without either of them sending does nothing.
            if (string.IsNullOrEmpty(App.SettingsService.CurrentTableGuid) || App.SettingsService.CurrentBiz == null)
            {
                return;
            }

            List<SetFeedBack> setFeedbacks = new List<SetFeedBack>();
            foreach (Feedback f in Feedbacks)
            {
                // A rate of 0 means the entry was not rated, so it is not sent.
                if (f.Rate > 0)
                {
                    setFeedbacks.Add(new SetFeedBack { Id = f.Id, Rate = f.Rate });
                }
            }

            if (setFeedbacks.Count == 0)
            {
                await App.NavigationService.DisplayAlert(Local.YouHaveToFillAtLeastOne, "", Local.Confirm);
                return;
            }

            try
            {
                CdRes result = await App.RestUtil.HttpPost<List<SetFeedBack>, CdRes>("setFeed/" + App.SettingsService.CurrentTableGuid, setFeedbacks, UseToken.Internal, TimeOut: 10);
                if (result?.Id == (int)ApiBaseMessage.Success)
                {
                    // The list holds at least one entry here. Example: rates 4, 5 and 3 give an
                    // average of 4.0.
                    double avg = setFeedbacks.Average(s => s.Rate);
                    // Stored under "LastFeedbackData" with the local time of sending.
                    App.LocalDataService.Set("LastFeedbackData", new FeedbackHistory
                    {
                        Average = avg,
                        BizId = App.SettingsService.CurrentBiz.Id,
                        SendAt = System.DateTime.Now
                    });

                    //Hide feedback view
                    if (GetViewModelByPageType(typeof(ServiceView)) is ServiceViewModel vm)
                    {
                        vm.IsFeedbackVisible = false;
                    }

                    // The feedback modal is closed before the review modal is pushed.
                    await App.NavigationService.PopModalAsync();

                    //Navigate to Review page if conditions are approved
                    if (avg >= App.SettingsService.CurrentBiz?.MinFeedbackAvg && App.SettingsService.CurrentBiz?.Reviews?.Count > 0)
                    {
                        await App.NavigationService.NavigateToModalAsync<ReviewViewModel>(new ReviewViewModel());
                    }
                }
                else
                {
                    await App.NavigationService.DisplayAlert(Local.ErrorOccurred, Local.TryAgain, Local.Confirm);
                }
            }
            catch
            {
                // Connectivity decides which error text the alert shows.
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

        /// <summary>
        /// Returns null whenever the main page is not the tabbed view.
        /// </summary>
        MainTabbedView GetMainTabbedPage()
        {
            if (Application.Current.MainPage is MainTabbedView tabbedView)
            {
                return tabbedView;
            }

            return null;
        }

        BaseViewModel GetViewModelByPageType(System.Type pageType)
        {
            MainTabbedView tabbedPage = GetMainTabbedPage();
            if (tabbedPage != null)
            {
                // Treats each tab child as a NavigationPage and compares the exact runtime type of
                // its root page, so a subclass of pageType does not match.
                Page page = tabbedPage.Children.FirstOrDefault(p => (p as NavigationPage).RootPage.GetType() == pageType);
                if (page != null)
                {
                    // Returns null when the root's BindingContext is not a BaseViewModel, and
                    // callers' pattern matches then skip.
                    if ((page as NavigationPage).RootPage.BindingContext is BaseViewModel vm)
                    {
                        return vm;
                    }
                }
            }

            return null;
        }
    }
}

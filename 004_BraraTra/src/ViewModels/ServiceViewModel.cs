/*
 * Sends table service requests, either calling the waiter or asking for the bill, and offers a
 * feedback form after a bill request. Both requests post a BizService carrying the current table
 * guid to setService/ and are throttled by a ten-second cooldown per request type. A successful
 * bill request may also fetch the feedback questions, cache them in a field and open
 * FeedbackViewModel. FeedbackTapped later reuses that cache, so it opens nothing until a bill
 * request has loaded questions. Feedback is also held back while the stored LastFeedbackData entry
 * is younger than the settings' FeedbackSuspendTime.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Melnevan.NetStandard.Communications.Models;
using BraraTra.ViewModels.Base;
using ApiServerCommon.Models.API;

namespace BraraTra.ViewModels
{
    public class ServiceViewModel : BaseViewModel
    {
        public ICommand WaiterCommand { get; private set; }
        public ICommand BillCommand { get; private set; }
        public ICommand FeedbackCommand { get; private set; }

        /// <summary>
        /// Cooldowns in seconds. A confirmed tap within this time after an accepted one is dropped
        /// without any message.
        /// </summary>
        readonly double suspendBillTime = 10;
        readonly double suspendWaiterTime = 10;

        private bool isFeedbackVisible;

        public bool IsFeedbackVisible
        {
            get => isFeedbackVisible;
            set
            {
                isFeedbackVisible = value;
                RaisePropertyChanged(() => IsFeedbackVisible);
            }
        }

        /// <summary>
        /// Both start at DateTime.MinValue, so the first request of each type passes the cooldown
        /// check.
        /// </summary>
        DateTime lastWaiterCallTime;
        DateTime lastBillCallTime;


        List<BraraTra.Models.Feedback> feedbacks;
        public ServiceViewModel()
        {
            BillCommand = new Command(BillTapped);
            WaiterCommand = new Command(WaiterTapped);
            FeedbackCommand = new Command(FeedbackTapped);
        }
        async void BillTapped()
        {
            bool billRequest = await App.NavigationService.DisplayAlert(Local.AreYouSureBill,"", Local.Yes, Local.No);
            // Example: an accepted tap at 12:00:00 sets lastBillCallTime, and a tap at 12:00:07
            // gives 12:00:10 < 12:00:07, which is false, so it is dropped; a tap at 12:00:11
            // passes. The time is stored before the request is sent, so a failed request still
            // starts the cooldown.
            if (billRequest && lastBillCallTime.AddSeconds(suspendBillTime) < DateTime.Now)
            {
                lastBillCallTime = DateTime.Now;

                if (App.SettingsService.CurrentBiz != null && App.SettingsService.CurrentTableGuid != null)
                {
                    CdRes res = null;
                    try
                    {
                        res = await App.RestUtil.HttpPost<BizService, CdRes>("setService/", new BizService
                        {
                            Guid = App.SettingsService.CurrentTableGuid,
                            ServTyp = ServiceType.Bill

                        });
                        if (res?.Id == (int)ApiBaseMessage.Success)
                        {
                            await App.NavigationService.DisplayAlert(Local.RequestReceived, "", Local.Confirm);
                            var feedInfo = App.LocalDataService.Get<BraraTra.Models.FeedbackHistory>("LastFeedbackData");
                            // Feedback is offered only when no feedback screen is marked visible
                            // and either no earlier feedback was recorded or its SendAt plus
                            // FeedbackSuspendTime has already passed.
                            if (!IsFeedbackVisible && (feedInfo == null || DateTime.Now > feedInfo.SendAt.Add(App.SettingsService.FeedbackSuspendTime)))
                            {
                                var fbRes = await App.RestUtil.HttpGet<CdRes<List<BraraTra.Models.Feedback>>>($"getFeeds/{App.SettingsService.CurrentTableGuid}/{App.SettingsService.CurrentAppLang?.Code}");

                                var feeds = fbRes?.Data;
                                if (feeds?.Count > 0)
                                {
                                    this.feedbacks = feeds;
                                    // The stored record is cleared before the form opens.
                                    App.LocalDataService.Remove("LastFeedbackData");
                                    await App.NavigationService.NavigateToModalAsync<FeedbackViewModel>(new FeedbackViewModel(), feeds);
                                }
                            }
                        }
                        else
                        {
                            await App.NavigationService.DisplayAlert(Local.ErrorOccurred, Local.TryAgain, Local.Confirm);
                        }
                    }
                    catch
                    {
                        // res is set as soon as the post returns. A failure after that, such as
                        // while fetching feedback, shows no alert here; only failures before a
                        // response produce one.
                        if (res == null && Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.None)
                        {
                            await App.NavigationService.DisplayAlert(Local.NetworkError, Local.CheckConnection, Local.Confirm);
                        }
                        else if (res == null)
                        {
                            await App.NavigationService.DisplayAlert(Local.ErrorOccurred, "", Local.Confirm);
                        }
                    }
                }
            }
        }
        async void WaiterTapped()
        {
            // Same confirm, cooldown and post sequence as BillTapped, but with ServiceType.Waiter
            // and no feedback step.
            if (await App.NavigationService.DisplayAlert(Local.AreYouSureWaiter,"", Local.Yes, Local.No)
                && lastWaiterCallTime.AddSeconds(suspendWaiterTime) < DateTime.Now)
            {
                lastWaiterCallTime = DateTime.Now;

                if (App.SettingsService.CurrentBiz != null && App.SettingsService.CurrentTableGuid != null)
                {
                    try
                    {
                        var res = await App.RestUtil.HttpPost<BizService, CdRes>("setService/", new BizService
                        {
                            Guid = App.SettingsService.CurrentTableGuid,
                            ServTyp = ServiceType.Waiter

                        });
                        if (res?.Id == (int)ApiBaseMessage.Success)
                        {
                            await App.NavigationService.DisplayAlert(Local.RequestReceived, "", Local.Confirm);
                        }
                        else
                        {
                            await App.NavigationService.DisplayAlert(Local.ErrorOccurred, Local.TryAgain, Local.Confirm);
                        }
                    }
                    catch
                    {
                        if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.None)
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

        async void FeedbackTapped()
        {
            var feedInfo = App.LocalDataService.Get<BraraTra.Models.FeedbackHistory>("LastFeedbackData");
            // Uses the same time check as BillTapped but not the IsFeedbackVisible check. It
            // relies on feedbacks cached by an earlier successful bill request.
            if (feedInfo == null || DateTime.Now > feedInfo.SendAt.Add(App.SettingsService.FeedbackSuspendTime))
            {
                if (feedbacks?.Count > 0)
                {
                    App.LocalDataService.Remove("LastFeedbackData");
                    await App.NavigationService.NavigateToModalAsync<FeedbackViewModel>(new FeedbackViewModel(), feedbacks);
                }
            }
        }
    }
}

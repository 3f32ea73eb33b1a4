/*
 * Runs the phone app's user journeys end to end through JobHarness. Each test starts the menu API
 * server, or leaves it down, then launches the app in the test host and waits for pages. It runs
 * view-model commands on the host's UI thread through host.Run and answers alerts in the order
 * they appear. Finally it checks the pages shown, the screen text, the browser and share reports,
 * and the records the server stored. VersionCheck, AskForTheBill and Rate bundle steps that
 * several tests share.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BraraTra;
using BraraTra.Models;
using BraraTra.ViewModels;
using BraraTra.ViewModels.Kiosk;
using BraraTra.Views;
using BraraTra.Views.Kiosk;
using Xamarin.Forms;
using Xunit;
using static ApiServerCommon.Consts.Settings;

namespace MenuJobs.Tests
{
    /// <summary>Each job of the phone app, through the example host and the menu API server.</summary>
    public class MenuJobTests : JobHarness
    {
        /// <summary>
        /// Waits until the check is no longer busy and reports the expected status; otherwise
        /// WaitUntil fails, naming the version check.
        /// </summary>
        VersionUpdatesViewModel VersionCheck(AppUpd answer)
        {
            Launch();
            var check = Vm<VersionUpdatesViewModel>(host.WaitForPage<VersionUpdatesView>());
            WaitUntil(() => !check.IsBusy && check.UpdateStaus == answer, "the version check");
            return check;
        }

        [Fact]
        public void OptionalUpdateOffersSkipThatGoesOn()
        {
            // Only the latest version is newer while the required one is 1.0.0, so the update must
            // be optional and Skip must lead on to choosing the app language.
            StartServer(latest: "1.1.0", required: "1.0.0");
            var check = VersionCheck(AppUpd.Minor);
            Assert.Equal(Local.UpdatesFound, check.Message);
            host.Run(() => check.SkipCommand.Execute(null));
            host.WaitForPage<AppLangView>();
        }

        [Fact]
        public void RequiredUpdateOffersOnlyUpdate()
        {
            // Both commands run, but with a required update only Download acts: the browser is
            // sent to AppLink and the page stays put.
            StartServer(latest: "2.0.0", required: "1.5.0");
            var check = VersionCheck(AppUpd.Major);
            Assert.Equal(Local.RequiredUpdate, check.Message);
            host.Run(() => { check.SkipCommand.Execute(null); check.DownloadCommand.Execute(null); });
            WaitForReport("browser " + App.SettingsService.AppLink);
            Assert.IsType<VersionUpdatesView>(host.CurrentPage);
        }

        [Fact]
        public void ServerDownOffersTryAgain()
        {
            // Nothing listens at this address yet, so the first check fails with an error alert,
            // answered No. The server then starts at that same address for Try again.
            var url = FreeLocalUrl();
            baseUrl = url + "/";
            Launch();
            var check = Vm<VersionUpdatesViewModel>(host.WaitForPage<VersionUpdatesView>());
            Assert.Equal(Local.ErrorOccurred, host.AnswerAlert(false).Title);
            Assert.True(check.TryAgainVisible);
            StartServer(url);
            host.Run(() => check.TryAgainCommand.Execute(null));
            host.WaitForPage<AppLangView>();
        }

        [Fact]
        public void ApprovedTermsLeadOnAndAreRemembered()
        {
            // The first start stops at the app-language page, and the second must reach the terms.
            // Once the terms are confirmed, later starts skip them: they go to the camera page
            // while the camera is refused and straight to the scanner once it is allowed.
            Launch(cameraAllowed: false);
            host.WaitForPage<AppLangView>();
            Launch(cameraAllowed: false);
            var terms = Vm<TermsViewModel>(host.WaitForPage<TermsView>());
            host.Run(() => { terms.TermsCommand.Execute(null); terms.ConfirmCommand.Execute(null); });
            host.WaitForPage<CameraPermissionView>();
            Launch(cameraAllowed: false);
            host.WaitForPage<CameraPermissionView>();
            Launch(cameraAllowed: true);
            host.WaitForPage<QrReaderView>();
            // For the last start, the host must have shown only these two pages.
            Assert.Equal(new[] { "VersionUpdatesView", "QrReaderView" }, host.PagesShown);
        }

        [Fact]
        public void ContinueAsksForTheCameraThenScans()
        {
            Launch(cameraAllowed: false);
            ChooseEnglishAndApproveTerms();
            var permission = Vm<CameraPermissionViewModel>(host.WaitForPage<CameraPermissionView>());
            // Continue must raise the system camera request; answering Yes must leave the camera
            // Granted and open the scanner.
            host.Run(() => permission.ContinueCommand.Execute(null));
            Assert.Contains("take pictures", host.AnswerAlert(true).Title);
            host.WaitForPage<QrReaderView>();
            Assert.Equal(Xamarin.Essentials.PermissionStatus.Granted, Xamarin.Essentials.Permissions.Camera.Device.Status);
        }

        [Fact]
        public void ScanningATableOfOneMenuLanguageOpensItsMenu()
        {
            var reader = ToQrReader();
            // An unknown table must give the invalid-QR alert. The test then waits for the scanner
            // to run again before the next scan.
            host.Scan(TableLink(NoTable));
            Assert.Equal(Local.QrInvalid, host.AnswerAlert(false).Title);
            WaitUntil(() => reader.IsScanning, "the scanner");
            host.Scan(TableLink(OneLangTable));
            var cats = Vm<CatsViewModel>(host.WaitForPage<CatsView>());
            // A table with one menu language goes straight to its categories inside the tabbed
            // main page, never showing the language page.
            Assert.Equal(new[] { "Starters", "Drinks", "Desserts" }, cats.Cats.Select(c => c.Name));
            Assert.IsType<MainTabbedView>(host.Run(() => Application.Current.MainPage));
            Assert.DoesNotContain("MenuLangView", host.PagesShown);
        }

        [Fact]
        public void ScanningATableOfSeveralMenuLanguagesAsksForOne()
        {
            ToQrReader();
            host.Scan(TableLink(ManyLangsTable));
            var langs = Vm<MenuLangViewModel>(host.WaitForPage<MenuLangView>());
            Assert.Equal(new[] { "English", "עברית", "Français" }, langs.Langs.Select(l => l.Name));
            // The argument is not a zero-based index: here 2 picks the Hebrew menu, and 3 later
            // picks the French one. Hebrew must also switch the menu to right-to-left.
            host.Run(() => langs.SelectLangCommand.Execute(2));
            var cats = Vm<CatsViewModel>(host.WaitForPage<CatsView>());
            Assert.Equal("מזטים", cats.Cats[0].Name);
            Assert.Equal(FlowDirection.RightToLeft, DynamicUi.MenuFlowDirection);

            // The top bar's menu-language button: another language rebuilds the menu, and its popup page goes.
            TapOn("(earth)");
            var again = Vm<MenuLangViewModel>(host.WaitForPage<MenuLangView>());
            host.Run(() => again.SelectLangCommand.Execute(3));
            // Choosing another language replaces the view model, so the wait reads the current
            // page's context instead of cats.
            WaitUntil(() => (host.CurrentPage?.BindingContext as CatsViewModel)?.Cats[0].Name == "Mezzés", "the French menu");
        }

        [Fact]
        public void MenuGoesFromCategoriesToSubcategoriesToItems()
        {
            var cats = ToTabs();
            // CatCommand takes a category id. Category 13 has no items and only raises an alert,
            // 12 opens its subcategories in a new view model, and 121 opens its items.
            host.Run(() => cats.CatCommand.Execute(13));
            Assert.Equal(Local.NoItemsInCat, host.AnswerAlert(false).Title);
            host.Run(() => cats.CatCommand.Execute(12));
            var drinks = WaitForNext<CatsViewModel>(cats);
            Assert.Equal(new[] { "Hot drinks", "Cold drinks" }, drinks.Cats.Select(c => c.Name));
            host.Run(() => drinks.CatCommand.Execute(121));
            var items = Vm<ItemsViewModel>(host.WaitForPage<BraraTra.Views.ItemsView>());
            WaitUntil(() => items.Items != null, "the items");
            Assert.Equal(new[] { "Espresso", "Tea" }, items.Items.Select(i => i.Name));
            Assert.Equal("Hot drinks", host.Run(() => host.CurrentPage.Title));
            // These items have no pictures, so no "image" entry appears in the screen text, unlike
            // the tap target used below.
            Assert.DoesNotContain("image", host.Screen());
        }

        [Fact]
        public void TappingAnItemImageZoomsIt()
        {
            var cats = ToTabs();
            host.Run(() => cats.CatCommand.Execute(11));
            var page = host.WaitForPage<BraraTra.Views.ItemsView>();
            var items = Vm<ItemsViewModel>(page);
            WaitUntil(() => items.Items != null && items.CatNote != null, "the items");
            Assert.Equal("All starters are served with bread.", items.CatNote);
            TapOn("image " + items.Items[0].ImgUrl);
            var viewer = page.FindByName<Image>("itemImageViewer");
            // IsVisible is read on the UI thread through host.Run.
            WaitUntil(() => host.Run(() => viewer.IsVisible), "the zoomed image");
            Assert.Equal(items.Items[0].ImgUrl, ((UriImageSource)viewer.Source).Uri.ToString());
        }

        [Fact]
        public void KioskItemCardsNameEachItemOnceAfterTheListChanges()
        {
            Launch();
            host.WaitForPage<AppLangView>();
            // With BizLangs cleared, the kiosk language page must load the table's languages
            // itself; the wait expects exactly one.
            App.SettingsService.BizLangs = null;
            host.Run(() => { _ = App.NavigationService.NavigateToMainAsync(new KMenuLangsViewModel(),
                new Dictionary<string, object> { ["TableGuid"] = OneLangTable, ["IsMainPage"] = true }); });
            var langs = Vm<KMenuLangsViewModel>(host.WaitForPage<KMenuLangsView>());
            WaitUntil(() => langs.Langs?.Count == 1, "the menu languages");
            host.Run(() => langs.SelectLangCommand.Execute(1));
            var cats = Vm<KCatsViewModel>(host.WaitForPage<KCatsView>());
            host.Run(() => cats.CatCommand.Execute(11));
            var items = Vm<KItemsViewModel>(host.WaitForPage<KItemsView>());
            WaitUntil(() => items.Items != null, "the items");
            AssertNoError();
            // The card must show the item's number, name, description and size price on indented
            // lines.
            Assert.Contains("1.Fish soup\n  Catch of the day, saffron\n  Size\n  Cup €4.5", host.Screen());

            // The list set again (a reload) replaces the cards.
            host.Run(() => items.Items = new ObservableCollection<AppMenuItem>(items.Items));
            // Exactly one line may name the soup, so setting Items again must replace the old
            // cards, not add to them.
            Assert.Single(host.Screen().Split('\n'), l => l.Contains("Fish soup"));
        }

        [Fact]
        public void WaiterCallIsRecorded()
        {
            ToTabs();
            // Tab 1 is the service tab and tab 2 the settings tab. The waiter call asks for
            // confirmation, answered Yes, then reports receipt, and the server must store one
            // Waiter record with the table's Guid.
            var service = Tab<ServiceViewModel>(1);
            host.Run(() => service.WaiterCommand.Execute(null));
            Assert.Equal(Local.AreYouSureWaiter, host.AnswerAlert(true).Title);
            Assert.Equal(Local.RequestReceived, host.AnswerAlert(false).Title);
            Assert.Equal(OneLangTable, Assert.Single(Records("Waiter")).GetProperty("Guid").GetString());
        }

        FeedbackViewModel AskForTheBill()
        {
            ToTabs();
            var service = Tab<ServiceViewModel>(1);
            host.Run(() => service.BillCommand.Execute(null));
            Assert.Equal(Local.AreYouSureBill, host.AnswerAlert(true).Title);
            Assert.Equal(Local.RequestReceived, host.AnswerAlert(false).Title);
            return Vm<FeedbackViewModel>(host.WaitForPage<FeedbackView>());
        }

        /// <summary>
        /// rates[i] goes to Feedbacks[i], so passing fewer rates than there are feedbacks leaves
        /// the rest unrated. Send follows in the same UI-thread call.
        /// </summary>
        void Rate(FeedbackViewModel feedback, params byte[] rates) => host.Run(() =>
        {
            for (int i = 0; i < rates.Length; i++)
            {
                feedback.RateCommand.Execute(new RateParameters { FeedbackId = feedback.Feedbacks[i].Id, Rate = rates[i] });
            }
            feedback.SendCommand.Execute(null);
        });

        [Fact]
        public void BillThenAHighRatingOpensTheReviewPage()
        {
            var feedback = AskForTheBill();
            Assert.Equal(new[] { "Food", "Service", "Atmosphere" }, feedback.Feedbacks.Select(f => f.Name));
            // Two of three feedbacks rated 5 and 4 must average 4.5, not 3, so unrated feedbacks
            // do not count. A score that high leads to the review page.
            Rate(feedback, 5, 4);
            var review = Vm<ReviewViewModel>(host.WaitForPage<ReviewView>());
            host.Run(() => review.ReviewCommand.Execute(review.ReviewProviders[0].Url));
            WaitForReport("browser https://reviews.example/harbour-kitchen");
            // A provider address given without a scheme must not raise an error.
            host.Run(() => review.ReviewCommand.Execute("reviews.example/harbour-kitchen"));
            AssertNoError();
            Assert.Single(Records("Bill"));
            Assert.Equal(4.5, Assert.Single(Records("Feedback")).GetProperty("Average").GetDouble());
        }

        [Fact]
        public void ALowRatingOpensNoReviewPage()
        {
            var feedback = AskForTheBill();
            // A single rating of 2 averages 2; that is too low for the review page, so the app
            // returns to the service tab.
            Rate(feedback, 2);
            host.WaitForPage<ServiceView>();
            Assert.Equal(2, Assert.Single(Records("Feedback")).GetProperty("Average").GetDouble());
            Assert.DoesNotContain("ReviewView", host.PagesShown);
        }

        [Fact]
        public void SkippedFeedbackCanBeOpenedAgain()
        {
            var feedback = AskForTheBill();
            // Skipping sends nothing, so no Feedback record exists. The service tab then keeps a
            // feedback button that opens a fresh feedback view model.
            host.Run(() => feedback.SkipCommand.Execute(null));
            host.WaitForPage<ServiceView>();
            var service = Tab<ServiceViewModel>(1);
            Assert.True(service.IsFeedbackVisible);
            host.Run(() => service.FeedbackCommand.Execute(null));
            WaitForNext<FeedbackViewModel>(feedback);
            Assert.Empty(Records("Feedback"));
        }

        [Fact]
        public void ChangingTheAppLanguageRebuildsTheTabs()
        {
            ToTabs();
            var tabs = host.Run(() => Application.Current.MainPage);
            var settings = Tab<SettingsViewModel>(2);
            host.Run(() => settings.LangCommand.Execute(null));
            var lang = Vm<AppLangViewModel>(host.WaitForPage<AppLangView>());
            // Language 1 is tapped, then confirmed; it must give culture he, a new tab page, and a
            // right-to-left settings tab titled in Hebrew.
            host.Run(() => { lang.LangTappedCommand.Execute(1); lang.SelectLangCommand.Execute(null); });
            WaitUntil(() => host.Run(() => Application.Current.MainPage is MainTabbedView now && now != tabs), "new tabs");
            Assert.Equal("he", Local.Culture.Name);
            Assert.Equal(FlowDirection.RightToLeft, host.Run(() => ((NavigationPage)((TabbedPage)Application.Current.MainPage).Children[2]).RootPage.FlowDirection));
            Assert.Equal("הגדרות", host.Run(() => ((TabbedPage)Application.Current.MainPage).Children[2].Title));

            // The saved language applies at the next start.
            App.SettingsService.ChangeLang(App.SettingsService.Langs.First(l => l.Code == "en"), saveLangCode: false);
            Launch();
            Assert.Equal(FlowDirection.RightToLeft, host.WaitForPage<QrReaderView>().FlowDirection);
            Assert.Equal("he", Local.Culture.Name);
        }

        [Fact]
        public void SettingsRescanTermsShareAndLinks()
        {
            ToTabs();
            var settings = Tab<SettingsViewModel>(2);
            // All three commands run in one UI-thread call, and each must produce its own share or
            // browser report.
            host.Run(() => { settings.ShareCommand.Execute(null); settings.TapHereCommand.Execute(null); settings.PoweredByCommand.Execute(null); });
            WaitForReport($"share {Local.ShareWithYou} {App.SettingsService.AppLink}");
            WaitForReport("browser " + App.SettingsService.BusinessOwnerLink);
            WaitForReport("browser " + App.SettingsService.MelnevanLink);
            host.Run(() => settings.TermsCommand.Execute(null));
            // Terms opened from settings are not the main page, so they can be popped back to
            // settings.
            Assert.False(Vm<TermsViewModel>(host.WaitForPage<TermsView>()).IsMainPage);
            host.Run(() => App.NavigationService.PopAsync());
            host.WaitForPage<SettingsView>();
            // Rescanning asks for confirmation, answered Yes, then opens the scanner and clears
            // CurrentBiz.
            host.Run(() => settings.ScanCommand.Execute(null));
            host.AnswerAlert(true);
            host.WaitForPage<QrReaderView>();
            Assert.Null(App.SettingsService.CurrentBiz);
        }

        [Fact]
        public void AppFeedbackRefusesAnEmptyMessageOrALetteredPhoneAndSendsAGoodOne()
        {
            ToTabs();
            var settings = Tab<SettingsViewModel>(2);
            host.Run(() => settings.FeedbackCommand.Execute(null));
            var contact = Vm<ContactViewModel>(host.WaitForPage<ContactView>());
            // An empty message must be refused with RequiredField before any phone check.
            host.Run(() => contact.SendCommand.Execute(null));
            Assert.Equal(Local.RequiredField, contact.MsgError);
            // The phone 05O1 has a letter O, so it must be refused and nothing recorded; 0501 then
            // sends, shows the success alert, returns to settings and stores one Contact record
            // with the message.
            host.Run(() => { contact.Contact.Msg = "Lovely menu"; contact.Contact.Tel = "05O1"; contact.SendCommand.Execute(null); });
            Assert.Equal(Local.InvalidPhone, contact.TelError);
            Assert.Empty(Records("Contact"));
            host.Run(() => { contact.Contact.Tel = "0501"; contact.SendCommand.Execute(null); });
            Assert.Equal(Local.SentSuccessfully, host.AnswerAlert(false).Title);
            host.WaitForPage<SettingsView>();
            Assert.Equal("Lovely menu", Assert.Single(Records("Contact")).GetProperty("Msg").GetString());
        }
    }
}

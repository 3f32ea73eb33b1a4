/*
 * Holds app-wide settings and session state: fixed links, the UI language list, and the current
 * app language, menu language, business and table. Each Change method stores its choice and pushes
 * the matching flow direction, image rotation or colors into DynamicUi, so bound views restyle.
 * Rescan clears the business and table and resets the status bar to the theme's Primary color. It
 * then sends the user to QR scanning, or to the camera permission screen when the camera is not
 * allowed.
 */
using Melnevan.NetStandard.Communications.Rest;
using BraraTra.Models;
using BraraTra.Services.StatusBar;
using BraraTra.Services.ZXingPermissionService;
using BraraTra.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BraraTra.Services.Settings
{
    public class SettingsService
    {
        public string AppVersion => VersionTracking.CurrentVersion;

        public string AppLink => "http://menuservice.example/download";

        /// <summary>
        /// Uses the current app language's locale code. Before ChangeLang runs, CurrentAppLang is
        /// null and that path segment comes out empty.
        /// </summary>
        public string BusinessOwnerLink => $"http://menuservice.example/{CurrentAppLang?.FourLetterCode}/register";

        public string TermsLink => $"http://menuservice.example/{CurrentAppLang?.FourLetterCode}/terms";

        public string MelnevanLink {get;} = "https://vendor.example/";

        public string RestBaseUrl { get; set; } = "https://api.menuservice.example/";

        public TimeSpan FeedbackSuspendTime => TimeSpan.FromHours(1);

        /// <summary>
        /// Exactly four languages, and only Hebrew is right-to-left. Ids must stay unique because
        /// ChangeLang matches by Id.
        /// </summary>
        public List<Lang> Langs { get; } = new List<Lang>
        {
            new Lang
            {
                Id = 1,
                Name = "עברית",
                Code = "he",
                FourLetterCode = "he-il",
                Direction = FlowDirection.RightToLeft,
                IsSelected = false
            },
            new Lang
            {
                Id = 2,
                Name = "English",
                Code = "en",
                FourLetterCode = "en-us",
                Direction = FlowDirection.LeftToRight,
                IsSelected = false
            },
            new Lang
            {
                Id = 3,
                Name = "Français",
                Code = "fr",
                FourLetterCode = "fr-fr",
                Direction = FlowDirection.LeftToRight,
                IsSelected = false
            },
            new Lang
            {
                Id = 4,
                Name = "Pусский",
                Code = "ru",
                FourLetterCode = "ru-ru",
                Direction = FlowDirection.LeftToRight,
                IsSelected = false
            }
        };

        /// <summary>
        /// A new credential object is built on each read.
        /// </summary>
        public CdToken Token { get { return new CdToken { Usr = "YOUR_API_USER", Pwd = "YOUR_API_PASSWORD" }; } }

        /// <summary>
        /// Changed only through ChangeMenuLang, which also keeps the IsSelected flags in step.
        /// </summary>
        public MenuLang CurrentMenuLang  {get; private set;}

        public AppBizLangs BizLangs  {  get; set;}

        public AppBiz CurrentBiz {get; private set;}

        public string CurrentTableGuid { get; set; }

        public Lang CurrentAppLang { get; private set; }

        public void ChangeLang(Lang lang, bool saveLangCode = true)
        {
            // Deselects every other entry by Id, then selects the given one. For the list to show
            // exactly one selection, lang should be an item of Langs.
            foreach (var localLang in Langs)
            {
                if (localLang.Id != lang.Id)
                {
                    localLang.IsSelected = false;
                }
            }
            lang.IsSelected = true;
            CurrentAppLang = lang;
            // Takes the two-letter code, for example fr for French.
            Local.Culture = new CultureInfo(lang.Code);
            // The code is stored under LangCode only when asked. Passing false switches language
            // for this session without writing it.
            if (saveLangCode)
            {
                App.LocalDataService.Set<string>("LangCode", lang.Code);
            }
         
            DynamicUi.FlowDirection = lang.Direction;
            // Right-to-left turns directional images 180 degrees so they point the way the text
            // flows.
            if (lang.Direction == FlowDirection.LeftToRight)
            {
                DynamicUi.HorizontalImageRotation = 0;
            }
            else
            {
                DynamicUi.HorizontalImageRotation = 180;
            }
        }

       

        public void ChangeMenuLang(MenuLang menuLang)
        {
            // The old selection is cleared first. menuLang must not be null, since IsSelected is
            // set on it right away.
            if (CurrentMenuLang != null)
                CurrentMenuLang.IsSelected = false;
            CurrentMenuLang = menuLang;
            CurrentMenuLang.IsSelected = true;

            // The menu's IsRtl from the API decides its direction, independently of the app
            // language.
            if (menuLang.IsRtl)
            {
                DynamicUi.MenuFlowDirection = FlowDirection.RightToLeft;
                DynamicUi.MenuHorizontalImageRotation = 180;
            }
            else
            {
                DynamicUi.MenuFlowDirection = FlowDirection.LeftToRight;
                DynamicUi.MenuHorizontalImageRotation = 0;
            }
        }

        public void ChangeBiz(AppBiz biz)
        {
            CurrentBiz = biz;
            // Passing null only clears CurrentBiz and leaves the DynamicUi colors and image as
            // they were. Rescan resets the text color and status bar itself.
            if (CurrentBiz != null)
            {
                // ClBg and ClTxt are hex color strings. The status bar takes the text color.
                DynamicUi.BizBgColor = Color.FromHex(CurrentBiz.ClBg);
                DynamicUi.BizTextColor = Color.FromHex(CurrentBiz.ClTxt);
                DynamicUi.BizImgBg = CurrentBiz.ImgBg;
                DependencyService.Get<IStatusBar>().SetColor(CurrentBiz.ClTxt);
            }
        }

        public async void Rescan()
        {
           
            // Primary must exist in the application resources, or this lookup and cast fail.
            var color = (Color)Application.Current.Resources["Primary"];
            DependencyService.Get<IStatusBar>().SetColor(color.ToHex());

            DynamicUi.BizTextColor = color;

            ChangeBiz(null);



            CurrentTableGuid = null;
            // Camera permission picks the target: the QR reader when granted, otherwise the
            // permission screen.
            if (await DependencyService.Get<IZXingPermissionService>().HasPermission())
            {
                await App.NavigationService.NavigateToMainAsync<QrReaderViewModel>(new QrReaderViewModel());

            }
            else
            {
                await App.NavigationService.NavigateToMainAsync<CameraPermissionViewModel>(new CameraPermissionViewModel());
            }
        }



     
    }
}

// The app's strings (Local.resx, neutral English), read through ResourceManager in Culture.
using System.Globalization;
using System.Resources;

namespace BraraTra
{
    public class Local
    {
        static ResourceManager resourceManager;

        public static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("BraraTra.Local", typeof(Local).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string AppFeedback => ResourceManager.GetString("AppFeedback", Culture);
        public static string ApproveTerms => ResourceManager.GetString("ApproveTerms", Culture);
        public static string AreYouSureBill => ResourceManager.GetString("AreYouSureBill", Culture);
        public static string AreYouSureWaiter => ResourceManager.GetString("AreYouSureWaiter", Culture);
        public static string Bill => ResourceManager.GetString("Bill", Culture);
        public static string BusinessOwner => ResourceManager.GetString("BusinessOwner", Culture);
        public static string CheckConnection => ResourceManager.GetString("CheckConnection", Culture);
        public static string CheckForUpdate => ResourceManager.GetString("CheckForUpdate", Culture);
        public static string ChooseAppLang => ResourceManager.GetString("ChooseAppLang", Culture);
        public static string ChooseMenuLang => ResourceManager.GetString("ChooseMenuLang", Culture);
        public static string Confirm => ResourceManager.GetString("Confirm", Culture);
        public static string ContactHeader => ResourceManager.GetString("ContactHeader", Culture);
        public static string Continue => ResourceManager.GetString("Continue", Culture);
        public static string End => ResourceManager.GetString("End", Culture);
        public static string ErrorOccurred => ResourceManager.GetString("ErrorOccurred", Culture);
        public static string Feedback => ResourceManager.GetString("Feedback", Culture);
        public static string InvalidPhone => ResourceManager.GetString("InvalidPhone", Culture);
        public static string Language => ResourceManager.GetString("Language", Culture);
        public static string Menu => ResourceManager.GetString("Menu", Culture);
        public static string MenuLangs => ResourceManager.GetString("MenuLangs", Culture);
        public static string Name => ResourceManager.GetString("Name", Culture);
        public static string NetworkError => ResourceManager.GetString("NetworkError", Culture);
        public static string No => ResourceManager.GetString("No", Culture);
        public static string NoItemsInCat => ResourceManager.GetString("NoItemsInCat", Culture);
        public static string Notes => ResourceManager.GetString("Notes", Culture);
        public static string PayAttention => ResourceManager.GetString("PayAttention", Culture);
        public static string PhoneNumber => ResourceManager.GetString("PhoneNumber", Culture);
        public static string QrInvalid => ResourceManager.GetString("QrInvalid", Culture);
        public static string ReadTheTerms => ResourceManager.GetString("ReadTheTerms", Culture);
        public static string RequestReceived => ResourceManager.GetString("RequestReceived", Culture);
        public static string RequiredField => ResourceManager.GetString("RequiredField", Culture);
        public static string RequiredUpdate => ResourceManager.GetString("RequiredUpdate", Culture);
        public static string Rescan => ResourceManager.GetString("Rescan", Culture);
        public static string ReviewUsOn => ResourceManager.GetString("ReviewUsOn", Culture);
        public static string ScanTheQr => ResourceManager.GetString("ScanTheQr", Culture);
        public static string Select => ResourceManager.GetString("Select", Culture);
        public static string Send => ResourceManager.GetString("Send", Culture);
        public static string SentSuccessfully => ResourceManager.GetString("SentSuccessfully", Culture);
        public static string Service => ResourceManager.GetString("Service", Culture);
        public static string Settings => ResourceManager.GetString("Settings", Culture);
        public static string Share => ResourceManager.GetString("Share", Culture);
        public static string ShareTheApp => ResourceManager.GetString("ShareTheApp", Culture);
        public static string ShareWithYou => ResourceManager.GetString("ShareWithYou", Culture);
        public static string Skip => ResourceManager.GetString("Skip", Culture);
        public static string TapHere => ResourceManager.GetString("TapHere", Culture);
        public static string TermsHtml => ResourceManager.GetString("TermsHtml", Culture);
        public static string TermsOfUse => ResourceManager.GetString("TermsOfUse", Culture);
        public static string ThankForFeedback => ResourceManager.GetString("ThankForFeedback", Culture);
        public static string ThisActionWillExit => ResourceManager.GetString("ThisActionWillExit", Culture);
        public static string TryAgain => ResourceManager.GetString("TryAgain", Culture);
        public static string Update => ResourceManager.GetString("Update", Culture);
        public static string UpdatesFound => ResourceManager.GetString("UpdatesFound", Culture);
        public static string Waiter => ResourceManager.GetString("Waiter", Culture);
        public static string WeNeedYourPermission => ResourceManager.GetString("WeNeedYourPermission", Culture);
        public static string Welcome => ResourceManager.GetString("Welcome", Culture);
        public static string WhatYouThinkAbout => ResourceManager.GetString("WhatYouThinkAbout", Culture);
        public static string Yes => ResourceManager.GetString("Yes", Culture);
        public static string YouHaveToFillAtLeastOne => ResourceManager.GetString("YouHaveToFillAtLeastOne", Culture);
    }
}

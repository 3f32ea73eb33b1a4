/*
 * Holds the items page state for one category, filled from the dictionary passed to
 * InitializeAsync. The language menu shows only when back navigation is not allowed and the
 * business has more than one language. Items are assigned after a short delay on a worker thread
 * while IsBusy is set, and the note is set afterwards.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BraraTra.Models;
using BraraTra.ViewModels.Base;

namespace BraraTra.ViewModels
{
    public class ItemsViewModel : BaseViewModel
    {
        List<AppMenuItem> items;
        /// <summary>
        /// Starts as a single space rather than null until InitializeAsync sets the category's URL.
        /// </summary>
        string catImgUrl = " ";
        string catNote;
        bool isBackAllowed = true;
        bool menuLangsVisible;

        public List<AppMenuItem> Items
        {
            get { return items; }
            set
            {
                items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public string CatImgUrl
        {
            get { return catImgUrl; }
            set
            {
                catImgUrl = value;
                RaisePropertyChanged(() => CatImgUrl);
            }
        }

        public string CatNote
        {
            get { return catNote; }
            set
            {
                catNote = value;
                RaisePropertyChanged(() => CatNote);
            }
        }

        public bool IsBackAllowed
        {
            get { return isBackAllowed; }
            set
            {
                isBackAllowed = value;
                RaisePropertyChanged(() => IsBackAllowed);
            }
        }

        public bool MenuLangsVisible
        {
            get { return menuLangsVisible; }
            set
            {
                menuLangsVisible = value;
                RaisePropertyChanged(() => MenuLangsVisible);
            }
        }

        public async override Task InitializeAsync(object navigationData)
        {
            // Any other navigation data keeps the defaults: back allowed and the language menu
            // hidden.
            if (navigationData is Dictionary<string, object> dictData)
            {
                // These are direct casts: a missing key throws KeyNotFoundException, and casting a
                // null value to bool throws, while a null string passes.
                CatImgUrl = (string)dictData["CatImgUrl"];
                IsBackAllowed = (bool)dictData["IsBackAllowed"];
                // Example: IsBackAllowed false with two business languages shows the menu. A null
                // settings service, BizLangs or Langs hides it.
                MenuLangsVisible = !IsBackAllowed && App.SettingsService?.BizLangs?.Langs?.Count > 1;

                IsBusy = true;
                // Because Items is set inside Task.Run, its change notification is raised on a
                // worker thread, not the calling one.
                await Task.Delay(40);
                await Task.Run(() =>
                {
                    Items = (List<AppMenuItem>)dictData["Items"];
                });
                // The note is set only after Items has been assigned.
                CatNote = (string)dictData["CatNote"];
                IsBusy = false;
            }
        }
    }
}

/*
 * Holds a category's menu items, its image URL and whether back navigation is allowed. These are
 * set either by the three-argument constructor or, after the parameterless one, from a navigation
 * dictionary in InitializeAsync. Both routes copy the item list into a new ObservableCollection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using BraraTra.Models;
using BraraTra.ViewModels.Base;

namespace BraraTra.ViewModels.Kiosk
{
    public class KItemsViewModel : BaseViewModel
    {
        private ObservableCollection<AppMenuItem> items;
        public ObservableCollection<AppMenuItem> Items
        {
            set
            {
                items = value;
                RaisePropertyChanged(() => Items);
            }
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Defaults to true, so an instance that never receives a dictionary allows back.
        /// </summary>
        private bool isBackAllowed = true;
        public bool IsBackAllowed
        {
            set
            {
                isBackAllowed = value;
                RaisePropertyChanged(() => IsBackAllowed);
            }
            get
            {
                return isBackAllowed;
            }
        }

        private string catImgUrl;
        public string CatImgUrl
        {
            set
            {
                catImgUrl = value;
                RaisePropertyChanged(() => CatImgUrl);
            }
            get
            {
                return catImgUrl;
            }
        }

        public KItemsViewModel() { }
        public KItemsViewModel(List<AppMenuItem> items, string catImageUrl, bool isBackAllowed)
        {
            IsBackAllowed = isBackAllowed;
            CatImgUrl = catImageUrl;
            // The new ObservableCollection copies the elements, so later changes to the caller's
            // List do not reach the view.
            Items = new ObservableCollection<AppMenuItem>(items);
        }

        public override Task InitializeAsync(object navigationData)
        {
            // Any other navigationData, including null, leaves the properties unchanged. A
            // dictionary must hold all three keys with a List<AppMenuItem>, a string and a bool,
            // or the indexer or a cast throws.
            if (navigationData is Dictionary<string, object> cData)
            {
                CatImgUrl = (string)cData[nameof(CatImgUrl)];
                Items = new ObservableCollection<AppMenuItem>((List<AppMenuItem>)cData[nameof(Items)]);
                IsBackAllowed = (bool)cData[nameof(IsBackAllowed)];
            }
            return base.InitializeAsync(navigationData);
        }
    }
}

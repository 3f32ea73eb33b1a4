/*
 * Shows one level of menu categories and handles a tap on one. A category with children opens
 * another instance of this view model on those children, flagged as a sub-level. A leaf category
 * with items opens the items view, and its data travels in a dictionary that
 * KItemsViewModel.InitializeAsync reads by property name.
 */
using BraraTra.Models;
using BraraTra.ViewModels.Base;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace BraraTra.ViewModels.Kiosk
{
    public class KCatsViewModel : BaseViewModel
    {
        private List<AppMenuCat> cats;
        public List<AppMenuCat> Cats
        {
            set
            {
                cats = value;
                RaisePropertyChanged(() => Cats);
            }
            get
            {
                return cats;
            }
        }

        private bool isSubCat;
        public bool IsSubCat
        {
            set
            {
                isSubCat = value;
                RaisePropertyChanged(() => IsSubCat);
            }
            get
            {
                return isSubCat;
            }
        }

        public ICommand CatCommand { get; private set; }
        public KCatsViewModel(List<AppMenuCat> cats, bool isSubCat = false)
        {
            // The command parameter is the tapped category's Id.
            CatCommand = new Command<int>(NavigateToNextPage);
            IsSubCat = isSubCat;
            Cats = cats;
        }

        private async void NavigateToNextPage(int id)
        {
            // An id missing from Cats gives null and the tap does nothing. Children win over
            // items, and a category with neither opens nothing.
            var cat = Cats.FirstOrDefault(c => c.Id == id);
            if(cat != null)
            {
                if (cat.ChildCats?.Count > 0)
                {
                    await App.NavigationService.NavigateToAsync<KCatsViewModel>(new KCatsViewModel(cat.ChildCats, true), null, cat.Name);
                }
                else if (cat.Items?.Count > 0)
                {
                    Dictionary<string, object> cData = new Dictionary<string, object>();
                    // Keys come from nameof so they match KItemsViewModel.InitializeAsync, which
                    // indexes all three directly and throws if one is absent.
                    cData[nameof(KItemsViewModel.Items)] = cat.Items;
                    cData[nameof(KItemsViewModel.IsBackAllowed)] = true;
                    cData[nameof(KItemsViewModel.CatImgUrl)] = cat.ImgUrl;

                    await App.NavigationService.NavigateToAsync<KItemsViewModel>(new KItemsViewModel(), cData, cat.Name);
                }
            }
        }
    }
}

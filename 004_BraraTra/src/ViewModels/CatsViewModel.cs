/*
 * Shows one level of the menu category tree and steps down it when a category is tapped. A
 * category with child categories opens another CatsViewModel for those children, marked as a
 * sub-category. A category with items opens ItemsViewModel with a data dictionary. An empty
 * category shows an alert. The language menu appears only on the top level, and only when the
 * business offers more than one language.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using BraraTra.Models;
using BraraTra.ViewModels.Base;
using Xamarin.Forms;

namespace BraraTra.ViewModels
{
    public class CatsViewModel : BaseViewModel
    {
        List<AppMenuCat> cats;
        bool isSubCat;
        bool menuLangsVisible = true;

        public List<AppMenuCat> Cats
        {
            get { return cats; }
            set
            {
                cats = value;
                RaisePropertyChanged(() => Cats);
            }
        }

        public bool IsSubCat
        {
            get { return isSubCat; }
            set
            {
                isSubCat = value;
                RaisePropertyChanged(() => IsSubCat);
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

        public ICommand CatCommand { get; private set; }

        public CatsViewModel(List<AppMenuCat> cats, bool isSubCat = false)
        {
            CatCommand = new Command<int>(NavigateToNextPage);

            IsSubCat = isSubCat;
            // A missing BizLangs or Langs makes the Count null, and null > 1 is false, so the menu
            // is hidden.
            MenuLangsVisible = !IsSubCat && App.SettingsService.BizLangs?.Langs?.Count > 1;
            Cats = cats;
        }

        async void NavigateToNextPage(int id)
        {
            // An id that matches no category does nothing.
            AppMenuCat cat = Cats.FirstOrDefault(c => c.Id == id);
            if (cat != null)
            {
                // Child categories take priority over items when a category has both.
                if (cat.ChildCats?.Count > 0)
                {
                    await App.NavigationService.NavigateToAsync<CatsViewModel>(new CatsViewModel(cat.ChildCats, true), null, cat.Name);
                }
                else if (cat.Items?.Count > 0)
                {
                    // ItemsViewModel.InitializeAsync reads these four keys and casts their values,
                    // so the key names and value types must match. IsBackAllowed = true also keeps
                    // the language menu hidden on the items page.
                    Dictionary<string, object> dictCatData = new Dictionary<string, object>
                    {
                        ["Items"] = cat.Items,
                        ["IsBackAllowed"] = true,
                        ["CatImgUrl"] = cat.ImgUrl,
                        ["CatNote"] = cat.Note
                    };

                    await App.NavigationService.NavigateToAsync<ItemsViewModel>(new ItemsViewModel(), dictCatData, cat.Name);
                }
                else
                {
                    await App.NavigationService.DisplayAlert(Local.NoItemsInCat, "", Local.Confirm);
                }
            }
        }
    }
}

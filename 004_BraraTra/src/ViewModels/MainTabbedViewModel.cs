/*
 * Initializes the view models behind the tabs of the main tabbed page once a current business is
 * set. Each tab's view model is found through the application's main page, by the type of the root
 * page inside each tab. The categories or items tab, plus the service and settings tabs, are
 * started together and awaited as a group.
 */
using BraraTra.ViewModels.Base;
using BraraTra.Views;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BraraTra.ViewModels
{
    public class MainTabbedViewModel : BaseViewModel
    {

        public override async Task InitializeAsync(object navigationData)
        {
            // With no current business selected, nothing is initialized.
            if (App.SettingsService.CurrentBiz != null)
            {
                // Initialize the children ViewModel.
                var catsViewModel = GetViewModelByPageType(typeof(CatsView));
                var itemsViewModel = GetViewModelByPageType(typeof(Views.ItemsView));
                var serviceViewModel = GetViewModelByPageType(typeof(ServiceView));
                var settingsViewModel = GetViewModelByPageType(typeof(SettingsView));

                List<Task> listTaskInit = new List<Task>();

                // The items tab is initialized only when no categories tab is found, and it
                // receives the first category's items, image URL and note, with back navigation
                // turned off.
                if (catsViewModel != null)
                {
                    listTaskInit.Add(catsViewModel.InitializeAsync(null));
                }
                else if (itemsViewModel != null)
                {
                    listTaskInit.Add(itemsViewModel.InitializeAsync(new Dictionary<string, object>()
                    {
                        { "Items", App.SettingsService.CurrentBiz?.Cats?.First()?.Items },
                        { "IsBackAllowed", false },
                        { "CatImgUrl", App.SettingsService.CurrentBiz?.Cats?.First()?.ImgUrl },
                        { "CatNote", App.SettingsService.CurrentBiz?.Cats?.First()?.Note},
                    }));
                }

                if (serviceViewModel != null)
                {
                    listTaskInit.Add(serviceViewModel.InitializeAsync(null));
                }

                if (settingsViewModel != null)
                {
                    listTaskInit.Add(settingsViewModel.InitializeAsync(null));
                }

                // The initializations started above run concurrently, and a failure in any of them
                // surfaces here.
                await Task.WhenAll(listTaskInit);

            }
        }

        MainTabbedView GetMainTabbedPage()
        {
            // With any other main page, every lookup returns null and no tab is initialized.
            if (Application.Current.MainPage is MainTabbedView mainTabbedPage)
            {
                return mainTabbedPage;
            }
            return null;
        }


        private BaseViewModel GetViewModelByPageType(System.Type pageType)
        {
            MainTabbedView mainTabbedPage = GetMainTabbedPage();
            if (mainTabbedPage != null)
            {
                // Each tab is read as a NavigationPage and matched by the exact runtime type of
                // its root page.
                var tabPage = mainTabbedPage.Children.FirstOrDefault(p => ((p as NavigationPage).RootPage).GetType() == pageType);
                if (tabPage != null)
                {
                    // A matching tab whose binding context is not a BaseViewModel also yields
                    // null.
                    if ((tabPage as NavigationPage).RootPage.BindingContext is BaseViewModel viewModel)
                    {
                        return viewModel;
                    }
                }
            }
            return null;
        }
       
    }
}

using System;
using System.Linq;
using System.Threading.Tasks;
using BraraTra.Services.ZXingPermissionService;
using BraraTra.ViewModels;
using BraraTra.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BraraTra.Services.Navigation
{
    /// <summary>
    /// Shows the view of a view model (BraraTra.ViewModels.XViewModel → BraraTra.Views.XView) as
    /// the main page, on the current stack or as a modal, then awaits the view model's
    /// InitializeAsync with the navigation data.
    /// </summary>
    public class NavigationService
    {
        /// <summary>
        /// The regular start after the version check: the app language on the first launch, then
        /// the terms until they are approved, then the QR reader, or the camera permission page
        /// while the camera is not allowed.
        /// </summary>
        public async Task InitializeAsync()
        {
            if (VersionTracking.IsFirstLaunchEver)
            {
                await NavigateToMainAsync(new AppLangViewModel(true));
            }
            else if (!App.LocalDataService.Get<bool>("TermsApproved"))
            {
                await NavigateToMainAsync(new TermsViewModel(true));
            }
            else if (await DependencyService.Get<IZXingPermissionService>().HasPermission())
            {
                await NavigateToMainAsync(new QrReaderViewModel());
            }
            else
            {
                await NavigateToMainAsync(new CameraPermissionViewModel());
            }
        }

        public async Task NavigateToMainAsync<TVM>(TVM vm, object navigationData = null, bool inNavigationPage = false, string title = null) where TVM : BaseViewModel
        {
            var page = CreatePage(vm, title);
            Application.Current.MainPage = inNavigationPage ? new NavigationPage(page) : page;
            await vm.InitializeAsync(navigationData);
        }

        public async Task NavigateToAsync<TVM>(TVM vm, object navigationData = null, string title = null) where TVM : BaseViewModel
        {
            await CurrentNavigation.PushAsync(CreatePage(vm, title));
            await vm.InitializeAsync(navigationData);
        }

        public async Task NavigateToModalAsync<TVM>(TVM vm, object navigationData = null) where TVM : BaseViewModel
        {
            await Application.Current.MainPage.Navigation.PushModalAsync(CreatePage(vm, null));
            await vm.InitializeAsync(navigationData);
        }

        public Task PopAsync() => CurrentNavigation.PopAsync();

        public Task PopModalAsync() => Application.Current.MainPage.Navigation.PopModalAsync();

        public Task PopToRootAsync() => CurrentNavigation.PopToRootAsync();

        public Task DisplayAlert(string title, string msg, string cancel) => TopPage.DisplayAlert(title, msg, cancel);

        public Task<bool> DisplayAlert(string title, string msg, string accept, string cancel) => TopPage.DisplayAlert(title, msg, accept, cancel);

        /// <summary>Lets the shown page's view model re-check what may have changed in the background.</summary>
        public void OnResume()
        {
            var page = TopPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                page = container.CurrentPage;
            }
            (page?.BindingContext as BaseViewModel)?.OnResume();
        }

        /// <summary>The top modal page, else the main page.</summary>
        Page TopPage => Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() ?? Application.Current.MainPage;

        /// <summary>The stack of the current tab when the main page has tabs, else that of the main page.</summary>
        INavigation CurrentNavigation =>
            ((Application.Current.MainPage as TabbedPage)?.CurrentPage ?? Application.Current.MainPage).Navigation;

        static Page CreatePage(BaseViewModel vm, string title)
        {
            var vmType = vm.GetType();
            var viewName = vmType.FullName.Replace(".ViewModels.", ".Views.");
            viewName = viewName.Substring(0, viewName.Length - "Model".Length);
            var viewType = vmType.Assembly.GetType(viewName)
                ?? throw new InvalidOperationException($"No view {viewName} for {vmType.FullName}");
            var page = (Page)Activator.CreateInstance(viewType);
            page.BindingContext = vm;
            if (title != null)
            {
                page.Title = title;
            }
            return page;
        }
    }
}

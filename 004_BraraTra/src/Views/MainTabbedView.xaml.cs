using BraraTra.ViewModels;
using BraraTra.ViewModels.Base;
using System;
using System.Linq;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class MainTabbedView : Renderers.CustomTabbedPage
  {
    public MainTabbedView()
    {
      InitializeComponent();

      // With no current business, no tabs are added.
      if (App.SettingsService.CurrentBiz != null)
      {
        //Kategorija
        if (App.SettingsService.CurrentBiz.Cats?.Count == 1)
        {
          // A single category opens its items directly. A null category list fails this test and
          // gets the category list instead.
          Children.Add(GetChildrenPage(new ItemsView { Title = Local.Menu }, new ItemsViewModel(), Local.Menu, "menu"));
        }
        else
        {
          Children.Add(GetChildrenPage(new CatsView { Title = Local.Menu }, new CatsViewModel(App.SettingsService.CurrentBiz.Cats, false), Local.Menu, "menu"));
        }

        //Naroci+
        if (App.SettingsService.CurrentBiz.HasServices)
        {
          Children.Add(GetChildrenPage(new ServiceView(), new ServiceViewModel(), Local.Service, "bell"));
        }

        //Nastavitve
        Children.Add(GetChildrenPage(new SettingsView(), new SettingsViewModel(), Local.Settings, "gear"));
      }
    }

    /// <summary>
    /// Create child tab pages
    /// </summary>
    /// <param name="rootPage">The contents of this page initializes the associated view model</param>
    /// <param name="viewModel">The view model that should instantiate and handle all page logic.</param>
    /// <param name="title">The page title</param>
    /// <param name="glyphKey">The resource key name</param>
    /// <returns>The tabbed page with navigation capabilities and initalized ViewModel ready to use.</returns>
    private NavigationPage GetChildrenPage(Page rootPage, BaseViewModel viewModel, string title, string glyphKey)
    {
      rootPage.BindingContext = viewModel;             // Set viewmodel on rootpage

      var navigationPage = new NavigationPage(rootPage) { Title = title };     // Title of navigation page

      // Takes the FontIcons entry whose first listed platform matches the running one. Without a
      // match this is null, and the font family below cannot be built.
      object fontFamily = (Application.Current.Resources["FontIcons"] as OnPlatform<string>).Platforms.FirstOrDefault(p => p.Platform[0] == Device.RuntimePlatform)?.Value;

      string glyph = Application.Current.Resources[glyphKey].ToString();

      // Icon size is 16 everywhere except iOS, which uses 22.
      double iconsSize = 16;

      if (Device.RuntimePlatform == Device.iOS)
      {
        iconsSize = 22;
      }

      navigationPage.IconImageSource = new FontImageSource
      {
        FontFamily = fontFamily.ToString(),
        Size = iconsSize,
        Glyph = glyph
      };

      return navigationPage;
    }

    private async void CustomTabbedPage_TabReselcted(object sender, EventArgs e)
    {
      // Pops only when the reselected tab has pages pushed above its root; at the root,
      // reselecting does nothing.
      if (CurrentPage is NavigationPage np && np.RootPage != np.CurrentPage)
      {
        await App.NavigationService.PopToRootAsync();
      }
    }
  }
}

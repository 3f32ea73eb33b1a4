/*
 * Builds a reusable top bar in code from three children laid out horizontally. Its bindings use
 * the bar itself as source, so a page sets Title, HasBackButton, MenuLangVisible and rotation on
 * the bar. The bar's BindingContext stays free to inherit the page's view model. The click
 * handlers read IsModalPage and BindingContext at click time and navigate through
 * App.NavigationService.
 */
using System.Collections.Generic;
using BraraTra.Models;
using BraraTra.ViewModels;
using BraraTra.ViewModels.Kiosk;
using Xamarin.Forms;

namespace BraraTra.Templates
{
    /// <summary>
    /// A page's top bar: a back arrow (PopModalAsync on a modal page, else PopAsync), the title,
    /// and a button that opens the menu-language choice as a modal.
    /// </summary>
    public class NavigationBar : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(NavigationBar));

        /// <summary>
        /// Default false keeps the back button hidden unless a page turns it on.
        /// </summary>
        public static readonly BindableProperty HasBackButtonProperty =
            BindableProperty.Create(nameof(HasBackButton), typeof(bool), typeof(NavigationBar), false);

        /// <summary>
        /// Applied as the back button's Rotation in degrees; 180 turns the arrow to point the other
        /// way.
        /// </summary>
        public static readonly BindableProperty HorizontalImageRotationProperty =
            BindableProperty.Create(nameof(HorizontalImageRotation), typeof(double), typeof(NavigationBar), 0d);

        public static readonly BindableProperty MenuLangVisibleProperty =
            BindableProperty.Create(nameof(MenuLangVisible), typeof(bool), typeof(NavigationBar), false);

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

        public bool HasBackButton { get => (bool)GetValue(HasBackButtonProperty); set => SetValue(HasBackButtonProperty, value); }

        public double HorizontalImageRotation
        {
            get => (double)GetValue(HorizontalImageRotationProperty);
            set => SetValue(HorizontalImageRotationProperty, value);
        }

        public bool MenuLangVisible { get => (bool)GetValue(MenuLangVisibleProperty); set => SetValue(MenuLangVisibleProperty, value); }

        /// <summary>
        /// A plain CLR property, not bindable, so it can only be set in code. The handler reads it
        /// on each click, so setting it after construction still takes effect.
        /// </summary>
        public bool IsModalPage { get; set; }

        public NavigationBar()
        {
            // The button text is the string stored under the application resource key arrow; a
            // non-string value there makes the cast throw.
            var back = new Button { Text = (string)Application.Current.Resources["arrow"], BackgroundColor = Color.Transparent };
            back.SetBinding(IsVisibleProperty, new Binding(nameof(HasBackButton), source: this));
            back.SetBinding(RotationProperty, new Binding(nameof(HorizontalImageRotation), source: this));
            back.Clicked += async (s, e) =>
            {
                if (IsModalPage) await App.NavigationService.PopModalAsync();
                else await App.NavigationService.PopAsync();
            };

            var title = new Label { FontAttributes = FontAttributes.Bold, TextColor = DynamicUi.BizTextColor, HorizontalOptions = LayoutOptions.CenterAndExpand };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

            var menuLang = new Button { Text = (string)Application.Current.Resources["earth"], BackgroundColor = Color.Transparent };
            menuLang.SetBinding(IsVisibleProperty, new Binding(nameof(MenuLangVisible), source: this));
            menuLang.Clicked += async (s, e) =>
            {
                // The view model type decides the target. The K view models open
                // KMenuLangsViewModel with the table guid in a parameter dictionary; all others
                // open a MenuLangViewModel built from the business languages.
                if (BindingContext is KCatsViewModel || BindingContext is KItemsViewModel)
                {
                    await App.NavigationService.NavigateToModalAsync(new KMenuLangsViewModel(), new Dictionary<string, object>
                    {
                        ["TableGuid"] = App.SettingsService.CurrentTableGuid,
                        ["IsMainPage"] = false
                    });
                }
                else
                {
                    await App.NavigationService.NavigateToModalAsync(
                        new MenuLangViewModel(App.SettingsService.BizLangs, App.SettingsService.CurrentTableGuid, false));
                }
            };

            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { back, title, menuLang } };
        }
    }
}

/*
 * Defines a data template that builds each item as a horizontal RepeaterViewItem with no margin or
 * spacing. Each item holds a converter-driven label followed by a small separator icon, which a
 * trigger hides when that item reports IsLast. Styling values are looked up on the page first,
 * then the application.
 */
using BraraTra.Controls;
using BraraTra.Models;
using Xamarin.Forms;

namespace BraraTra.Views
{
    public partial class ItemsView : ContentPage
    {
        public class ViewData
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Page resources take precedence; only when the page has none or lacks the key does the
        /// application dictionary supply it.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private DataTemplate CreateSectionItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var viewItem = new RepeaterViewItem { StyleId = "viewItem" };
                viewItem.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
                viewItem.SetValue(View.MarginProperty, new Thickness(0));
                viewItem.SetValue(StackLayout.SpacingProperty, 0d);

                var label = new Label
                {
                    FontSize = (double)FindResource("Micro"),
                    TextColor = (Color)FindResource("OnBackground")
                };
                // The "." path passes the whole bound item to the converter, so the displayed text
                // comes entirely from that converter.
                label.SetBinding(Label.TextProperty,
                    new Binding(".", converter: (IValueConverter)FindResource("MenuSectionItemToTextConverter")));
                viewItem.Children.Add(label);

                var separator = new Image { Margin = new Thickness(8, 0) };
                separator.Source = new FontImageSource
                {
                    FontFamily = (string)(OnPlatform<string>)FindResource("FontIcons"),
                    Glyph = (string)FindResource("separator"),
                    Size = 8,
                    Color = DynamicUi.BizTextColor
                };

                // The trigger watches the containing item's IsLast rather than the data context,
                // so the separator is hidden on the final item.
                var lastTrigger = new DataTrigger(typeof(Image))
                {
                    Binding = new Binding("IsLast", source: viewItem),
                    Value = "True"
                };
                lastTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                separator.Triggers.Add(lastTrigger);
                viewItem.Children.Add(separator);

                return viewItem;
            });
        }
    }
}

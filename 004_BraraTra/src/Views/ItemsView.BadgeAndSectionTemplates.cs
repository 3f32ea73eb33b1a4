/*
 * Builds the data templates for the page's repeated item views in code. The group template places
 * a bold title bound to Name above a wrapping flex row bound to Items, and hands each item to
 * CreateSectionItemTemplate. The image template wraps an image bound to ImgUrl in a small round
 * frame. GetStaticResource supplies resource values such as font sizes to these templates,
 * checking page resources before application resources.
 */
using BraraTra.Controls;
using BraraTra.Models;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BraraTra.Views
{
    public partial class ItemsView : ContentPage
    {
        private DataTemplate CreateImageItemTemplate()
        {
            // The factory runs once for each realized item, so every item gets its own fresh view
            // tree and no view is shared between instances.
            return new DataTemplate(() =>
            {
                var viewItem = new RepeaterViewItem
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 4d
                };
                // A separate name scope for each instance lets every repeated item register the
                // name viewItem without clashing with its siblings.
                var nameScope = new NameScope();
                NameScope.SetNameScope(viewItem, nameScope);
                ((INameScope)nameScope).RegisterName("viewItem", viewItem);
                // Keeps any StyleId that is already set and falls back to the registered name only
                // when none exists.
                if (viewItem.StyleId == null)
                {
                    viewItem.StyleId = "viewItem";
                }

                var image = new Image
                {
                    Aspect = Aspect.AspectFill
                };
                image.SetBinding(Image.SourceProperty, new Binding("ImgUrl"));

                var frame = new Frame
                {
                    HasShadow = false,
                    WidthRequest = 18d,
                    HeightRequest = 18d,
                    CornerRadius = 18f,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(2d, 4d, 2d, 0d),
                    Padding = new Thickness(8d),
                    BackgroundColor = DynamicUi.BizTextColor,
                    Content = image
                };

                viewItem.Children.Add(frame);
                return viewItem;
            });
        }

        private DataTemplate CreateGroupTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Spacing = 0d
                };
                NameScope.SetNameScope(layout, new NameScope());

                // The Small resource must resolve to a double, because its value is cast directly.
                var title = new Label
                {
                    FontSize = (double)GetStaticResource("Small"),
                    TextColor = DynamicUi.BizTextColor,
                    FontAttributes = FontAttributes.Bold
                };
                title.SetBinding(Label.TextProperty, new Binding("Name"));
                layout.Children.Add(title);

                var itemsView = new FlexReapterView
                {
                    JustifyContent = FlexJustify.Start,
                    Direction = FlexDirection.Row,
                    Wrap = FlexWrap.Wrap
                };
                itemsView.SetBinding(FlexReapterView.ItemsSourceProperty, new Binding("Items"));

                // The trigger's source is looked up by the name self when the template runs. When
                // its FlowDirection matches, the flex direction flips to RowReverse so items read
                // right to left.
                var rightToLeftTrigger = new DataTrigger(typeof(FlexReapterView))
                {
                    Binding = new Binding("FlowDirection", source: FindByName("self")),
                    Value = "RightToLeft"
                };
                rightToLeftTrigger.Setters.Add(new Setter
                {
                    Property = FlexLayout.DirectionProperty,
                    Value = FlexDirection.RowReverse
                });
                itemsView.Triggers.Add(rightToLeftTrigger);

                itemsView.SetValue(FlexReapterView.ItemTemplateProperty, CreateSectionItemTemplate());

                layout.Children.Add(itemsView);
                return layout;
            });
        }

        /// <summary>
        /// Checks this page's resources first and the application's second, so a page-level key
        /// overrides an application-level one. Returns null when neither has the key.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}

/*
 * Builds in code the layout for one feedback row: a grid with four columns and three rows holding
 * a bound name, a strip of five tappable stars, a bound description and a thin divider.
 * FindResource supplies the font sizes, colours, glyphs, font family and converter, looking first
 * in the page's resources and then in the application's. Each star's tap runs RateCommand from the
 * page's BindingContext, with the row's Id and that star's number. A data trigger gives a star the
 * filled style whenever the row's Rate, converted against that star's number, yields true.
 */
using Xamarin.Forms;
using BraraTra.Models;

namespace BraraTra.Views
{
    public partial class FeedbackView : ContentPage
    {
        /// <summary>
        /// A key in the page's own resources wins over the same key at application level. Callers
        /// cast the result straight away, so a key found in neither place gives null, and casting
        /// that null to double or Color throws.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private View LoadFeedbackTemplate()
        {
            var grid = new Grid
            {
                RowSpacing = 0d,
                VerticalOptions = LayoutOptions.Start
            };
            // Row 0 holds the name and stars, row 1 the description, and row 2 is the
            // one-unit-high divider.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            // The outer 20-unit columns act as side gutters, the star column takes the remaining
            // width, and the auto column fits the star strip.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });

            var nameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = (double)FindResource("Medium"),
                TextColor = DynamicUi.BizTextColor,
                Margin = new Thickness(0d, 14d, 0d, 0d)
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            Grid.SetRow(nameLabel, 0);
            Grid.SetColumn(nameLabel, 1);
            grid.Children.Add(nameLabel);

            var containerStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0d, 14d, 0d, 0d)
            };
            Grid.SetRow(containerStack, 0);
            Grid.SetColumn(containerStack, 2);

            double starSize = 25d;
            containerStack.Resources.Add("StarSize", starSize);

            var outlineStarStyle = new Style(typeof(Image));
            outlineStarStyle.Setters.Add(new Setter
            {
                Property = Image.SourceProperty,
                Value = new FontImageSource
                {
                    Color = DynamicUi.BizTextColor,
                    Glyph = (string)FindResource("outline-star"),
                    FontFamily = (string)(OnPlatform<string>)FindResource("FontIcons"),
                    Size = starSize
                }
            });
            containerStack.Resources.Add("OutlineStarStyle", outlineStarStyle);

            var filledStarStyle = new Style(typeof(Image));
            filledStarStyle.Setters.Add(new Setter
            {
                Property = Image.SourceProperty,
                Value = new FontImageSource
                {
                    Color = DynamicUi.BizTextColor,
                    Glyph = (string)FindResource("filled-star"),
                    FontFamily = (string)(OnPlatform<string>)FindResource("FontIcons"),
                    Size = starSize
                }
            });
            containerStack.Resources.Add("FilledStarStyle", filledStarStyle);

            // starNumber runs from 1 to 5. It is both the rate sent on tap and the converter
            // parameter that decides whether this star is filled.
            for (byte starNumber = 1; starNumber <= 5; starNumber++)
            {
                var star = new Image { Style = outlineStarStyle };
                star.Resources.Add("numberOfStars", starNumber);

                var tap = new TapGestureRecognizer();
                // The source is the page rather than the row, because the row's own BindingContext
                // is the item that supplies fields like Name, not the object holding RateCommand.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RateCommand", source: this));
                var parameters = new RateParameters();
                // FeedbackId follows the BindingContext the stack inherits from the row, so it
                // tracks whichever item the row shows. Rate is a fixed value for this star.
                parameters.SetBinding(RateParameters.FeedbackIdProperty, new Binding("BindingContext.Id", source: containerStack));
                parameters.Rate = starNumber;
                tap.CommandParameter = parameters;
                star.GestureRecognizers.Add(tap);

                // For star 3, the converter gets the row's Rate with parameter 3. When the result
                // matches "True", the filled style replaces the outline style set above; otherwise
                // the outline stays.
                var trigger = new DataTrigger(typeof(Image))
                {
                    Binding = new Binding("Rate",
                        converter: (IValueConverter)FindResource("IsBiggerOrEqualBoolConverter"),
                        converterParameter: starNumber),
                    Value = "True"
                };
                trigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = filledStarStyle });
                star.Triggers.Add(trigger);

                containerStack.Children.Add(star);
            }
            grid.Children.Add(containerStack);

            var descriptionLabel = new Label
            {
                FontSize = (double)FindResource("Small"),
                TextColor = (Color)FindResource("OnBackground"),
                Margin = new Thickness(0d, 10d, 0d, 14d)
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            Grid.SetRow(descriptionLabel, 1);
            Grid.SetColumn(descriptionLabel, 1);
            // Spanning columns 1 and 2 lets the description run beneath the star strip as well as
            // the name.
            Grid.SetColumnSpan(descriptionLabel, 2);
            grid.Children.Add(descriptionLabel);

            var divider = new BoxView
            {
                BackgroundColor = Color.Black,
                Opacity = 0.1
            };
            Grid.SetRow(divider, 2);
            Grid.SetColumn(divider, 0);
            // The divider spans all four columns, gutters included, so the line crosses the full
            // row width.
            Grid.SetColumnSpan(divider, 4);
            grid.Children.Add(divider);

            return grid;
        }
    }
}

/*
 * Builds the kiosk menu list in code. Whenever the bound view model reports a change to Items,
 * each menu item becomes a framed grid, and the new list replaces the previous one under the
 * banner. The page listens for those changes only while it is visible: it subscribes in
 * OnAppearing and unsubscribes in OnDisappearing. Each item grid has three rows and two columns:
 * an optional image, then name, description and badges in row 0, sections in row 1 and prices in
 * row 2. Business settings decide whether images are shown, which moves the text column, and they
 * also supply the currency prefix for every price.
 */
using ApiServerCommon.Models.API;
using BraraTra.Models;
using BraraTra.ViewModels.Kiosk;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BraraTra.Views.Kiosk
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KItemsView : ContentPage
    {
        public KItemsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The subscription here is paired with the removal in OnDisappearing. The binding context
        /// must already be a KItemsViewModel when the page appears; otherwise nothing subscribes
        /// and the list is never built.
        /// </summary>
        protected override void OnAppearing()
        {
            if (BindingContext is KItemsViewModel viewModel)
            {
                viewModel.PropertyChanged += ViewModel_PropertyChanged;
            }

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            if (BindingContext is KItemsViewModel viewModel)
            {
                viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }

            base.OnDisappearing();
        }

        /// <summary>
        /// Only a change to Items rebuilds the list; other property names are ignored. The view
        /// model is read from BindingContext rather than from sender. When Items is null, the list
        /// already on screen stays as it is.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(KItemsViewModel.Items))
            {
                if (BindingContext is KItemsViewModel viewModel)
                {
                    if (viewModel.Items != null)
                    {
                        if (viewModel.Items != null)
                        {
                            PopulateItemsCollection(viewModel.Items);
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Every call builds a new StackLayout and all item views from scratch, with no reuse of
        /// earlier views. An empty collection still produces an empty container, which replaces the
        /// old list.
        /// </summary>
        private void PopulateItemsCollection(ICollection<AppMenuItem> items)
        {
            StackLayout container = new StackLayout()
            {
                BackgroundColor = Color.Transparent
            };

            // add items
            foreach (var item in items)
            {
                // Each helper below sets its own Grid row, column and span on the view it returns,
                // so the children can be added to this grid in any order.
                var itemContainer = GetGridItemContainer();

                // img container
                if (App.SettingsService.CurrentBiz.HasImgs)
                    itemContainer.Children.Add(GetImageGrid(item));

                itemContainer.Children.Add(GetNameDescBadgesStackLayout(item));
                // This check only tests for null, so an empty Secs list still adds an empty stack
                // in row 1. GetImageGrid tests Count instead, so in that case the image spans all
                // three rows.
                if (item.Secs != null)
                    itemContainer.Children.Add(GetSectionsContainer(item));

                itemContainer.Children.Add(GetPriceContainer(item));

                // The frame gives every item a 10-unit side margin and a 5-unit top and bottom
                // margin. It also sits at the top of its slot, so a short item does not stretch.
                var itemFrame = new Frame()
                {
                    Margin = new Thickness(10, 5),
                    Padding = 2,
                    CornerRadius = 1,
                    VerticalOptions = LayoutOptions.Start,
                    Content = itemContainer
                };

                container.Children.Add(itemFrame);
            }

            // The new list takes the place of the earlier one after the category banner declared
            // in XAML, which stays the first child.
            if (scrollViewContent.Children.Count > 1)
                scrollViewContent.Children.RemoveAt(1);
            scrollViewContent.Children.Add(container);
        }


        #region UI Containers 

        /// <summary>
        /// Row 0 is star-sized and takes the spare height, while rows 1 and 2 fit their content.
        /// Column 0 is auto-sized to the 110-wide image when one is shown, and column 1 takes the
        /// rest of the width.
        /// </summary>
        private Grid GetGridItemContainer()
        {
            Grid itemContainer = new Grid
            {
                RowSpacing = 2,
                ColumnSpacing = 0,
                BackgroundColor = (Color)Application.Current.Resources["Background"],
                Padding = 5,
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition
                    {
                        Height = GridLength.Star
                    },
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                                        new RowDefinition
                    {
                        Height = GridLength.Auto
                    }
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition
                    {
                        Width = GridLength.Auto
                    },
                    new ColumnDefinition
                    {
                        Width = GridLength.Star
                    }
                }
            };

            return itemContainer;
        }


        private Grid GetImageGrid(AppMenuItem item)
        {
           
            var itemGridImage = new Grid
            {                
                BackgroundColor = (Color)Application.Current.Resources["PlaceholderBg"],
                WidthRequest = 110,
                HeightRequest = 110,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };

            // The image always starts at the top-left cell. Its row span is set next.
            Grid.SetRow(itemGridImage, 0);
            Grid.SetColumn(itemGridImage, 0);
            //SPAN depends on sections
            if (item.Secs?.Count > 0)
            {
                // With sections, the image covers row 0 only, so the sections stack in row 1 can
                // use the full width below it.
                Grid.SetRowSpan(itemGridImage, 1);
            }
            else
            {
                // Without sections, the image runs down all three rows. The price stack beside it
                // is right-aligned, so the two do not collide.
                Grid.SetRowSpan(itemGridImage, 3);
            }
                

            var image = new Image();

            // With no ImgUrl, a 90-wide placeholder is centred in the 110 box and the
            // PlaceholderBg colour shows around it. An address that is not an absolute URI loads as
            // a file, as a bound ImgUrl does on the other pages.
            if (string.IsNullOrEmpty(item.ImgUrl))
            {
                image.WidthRequest = 90;
                image.VerticalOptions = LayoutOptions.CenterAndExpand;
                image.HorizontalOptions = LayoutOptions.Center;
                image.Source = new Uri(DynamicUi.ImagePlaceholder);
            }
            else
            {
                // AspectFill crops the picture so it covers the whole 110 by 110 box.
                image.Aspect = Aspect.AspectFill;
                image.VerticalOptions = LayoutOptions.FillAndExpand;
                image.HorizontalOptions = LayoutOptions.Fill;

                image.Source = item.ImgUrl;
            }

            itemGridImage.Children.Add(image);

            return itemGridImage;
        }


        private StackLayout GetNameDescBadgesStackLayout(AppMenuItem item)
        {
            var container = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(5, 0)
            };

            Grid.SetRow(container, 0);

            // With images off, the auto-width column 0 has nothing else in it. The text therefore
            // starts in column 0 and spans both columns to use the full width.
            if (App.SettingsService.CurrentBiz.HasImgs)
                Grid.SetColumn(container, 1);
            else
            {
                Grid.SetColumn(container, 0);
                Grid.SetColumnSpan(container, 2);
            }

            string text = "";

            // With a Sku the title is joined with a dot: Sku "12" and Name "Soup" give "12.Soup".
            // A null Sku shows the name alone, but an empty Sku still adds the leading dot.
            if (item.Sku != null)
            {
                text = item.Sku + "." + item.Name;
            }
            else
            {
                text = item.Name;
            }


            Label labelName = new Label
            {
                Text = text,               
                FontSize = (double)Application.Current.Resources["Large"],
                FontAttributes = FontAttributes.Bold,
                TextColor = DynamicUi.BizTextColor
            };

            container.Children.Add(labelName);

            // The description label is added only for non-empty text, so items without one leave
            // no blank line.
            if (!string.IsNullOrEmpty(item.Desc))
            {
                Label labelDesc = new Label
                {
                    Text = item.Desc,
                    FontSize = (double)Application.Current.Resources["Medium"],
                    TextColor = (Color)Application.Current.Resources["OnBackground"]
                };


                container.Children.Add(labelDesc);
            }

            // Badges go under the name and description. A null or empty Badges list adds nothing.
            if (item.Badges?.Count > 0)
            {
                var badges = GetBadgesContainer(item.Badges);
                container.Children.Add(badges);
            }

            return container;
        }        
        
        /// <summary>
        /// Each section adds a bold name label. When the section has items, a wrapped flex list of
        /// those items follows the name. A section with no items shows only its name.
        /// </summary>
        private View GetSectionsContainer(AppMenuItem item)
        {
            StackLayout container = new StackLayout();
            Grid.SetRow(container, 1);
            Grid.SetColumn(container, 0);
            Grid.SetColumnSpan(container, 2);

            var sections = item.Secs;

            foreach (var section in sections)
            {
                // Section Name
                var sectionNameLabel = new Label
                {
                    Text = section.Name,
                    FontSize = (double)Application.Current.Resources["Small"],
                    TextColor = DynamicUi.BizTextColor,
                    FontAttributes = FontAttributes.Bold
                };

                container.Children.Add(sectionNameLabel);

                // Section Items
                if (section.Items?.Count > 0)
                {
                    container.Children.Add(GetSectionItemsContainer(section.Items));
                }

            }

            return container;
        }


        private FlexLayout GetSectionItemsContainer(ICollection<MenuSectionItem> sectionItems)
        {
            FlexLayout subItemsContainer = new FlexLayout();
            subItemsContainer.JustifyContent = FlexJustify.End;
            subItemsContainer.Wrap = FlexWrap.Wrap;
            subItemsContainer.VerticalOptions = LayoutOptions.EndAndExpand;

            // Items are laid out as a column. On a right-to-left page, ColumnReverse reverses
            // their order.
            if (this.FlowDirection == FlowDirection.LeftToRight)
            {
                subItemsContainer.Direction = FlexDirection.Column;
            }
            else
            {
                subItemsContainer.Direction = FlexDirection.ColumnReverse;
            }


            // section items
            foreach (var sectionItem in sectionItems)
            {
                // item text/name var
                var itemText = "";

                // The price is appended only when it is positive. For example, Name "Cheese",
                // currency "€" and Pr 2 give "Cheese €2". A zero price shows the name alone.
                if (sectionItem.Pr > 0)
                    itemText = $"{sectionItem.Name} {App.SettingsService.CurrentBiz.Curr}{sectionItem.Pr}";
                else
                    itemText = sectionItem.Name;

                var subItemName = new Label
                {
                    Text = itemText,
                    FontSize = (double)Application.Current.Resources["Micro"],
                    TextColor = (Color)Application.Current.Resources["OnBackground"],
                };

                subItemsContainer.Children.Add(subItemName);

                // add separator
                if (sectionItems.Count - 1 != sectionItems.IndexOf(sectionItem))
                {
                    // FontIcons is read as an OnPlatform<string> resource. The code takes the
                    // entry whose first platform name equals the running platform, or null when no
                    // entry matches.
                    var fontIcons = (Application.Current.Resources["FontIcons"] as OnPlatform<string>).Platforms.FirstOrDefault(p => p.Platform[0] == Device.RuntimePlatform)?.Value;

                    // The separator glyph comes from the "separator" resource and is drawn as an
                    // 8-point font image in the business text colour.
                    var separatorIcon = (Application.Current.Resources["separator"]).ToString();

                    var separatorImage = new Image()
                    {
                        Source = new FontImageSource() { FontFamily = fontIcons.ToString(), Size = 8, Glyph = separatorIcon, Color = DynamicUi.BizTextColor },
                        Margin = new Thickness(8, 0)
                    };
                    subItemsContainer.Children.Add(separatorImage);
                }

            }

            return subItemsContainer;
        }

        /// <summary>
        /// Badges with no ImgUrl are dropped here. The same check in GetBadgeContainer returns
        /// null, and that null is also skipped before adding.
        /// </summary>
        private FlexLayout GetBadgesContainer(ICollection<AppBadge> badges)
        {
            FlexLayout badgesContainer = new FlexLayout();
            badgesContainer.JustifyContent = FlexJustify.End;
            badgesContainer.Wrap = FlexWrap.Wrap;
            badgesContainer.VerticalOptions = LayoutOptions.EndAndExpand;

            if (this.FlowDirection == FlowDirection.LeftToRight)
            {
                badgesContainer.Direction = FlexDirection.Column;
            }
            else
            {
                badgesContainer.Direction = FlexDirection.ColumnReverse;
            }

            // item badges
            foreach (var badge in badges)
            {
                if (!string.IsNullOrEmpty(badge.ImgUrl))
                {
                    var itemBadge = GetBadgeContainer(badge);

                    if (itemBadge != null)
                        badgesContainer.Children.Add(itemBadge);
                }
            }

            return badgesContainer;
        }


        /// <summary>
        /// A 26 by 26 frame with a corner radius of 13, half its size, draws a circle. The 14-unit
        /// image centred inside leaves a 6-unit ring of the business text colour around it.
        /// </summary>
        private View GetBadgeContainer(AppBadge badge)
        {
            if (string.IsNullOrEmpty(badge.ImgUrl))
                return null;

            // rounded frame badge
            var badgeContainer = new Frame
            {
                HasShadow = false,
                // circle size
                WidthRequest = 26,
                HeightRequest = 26,
                // circle border radius
                CornerRadius = 13,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(2, 4, 2, 0),
                // circle stroke width                
                Padding = 0,
                BackgroundColor = DynamicUi.BizTextColor
            };


            var badgeImg = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit,
                WidthRequest = 14,
                HeightRequest = 14,
                Source = badge.ImgUrl
            };

            badgeContainer.Content = badgeImg;

            return badgeContainer;
        }


        /// <summary>
        /// The price stack sits in row 2, spans both columns and is pushed to the bottom-right.
        /// When Pr is null, the price label is still added, with empty text.
        /// </summary>
        private View GetPriceContainer(AppMenuItem item)
        {
            StackLayout container = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                Spacing = 10
            };

            Grid.SetRow(container, 2);
            Grid.SetColumn(container, 0);
            Grid.SetColumnSpan(container, 2);

            var pricesStrings = "";

            // price
            if (item.Pr != null)
                pricesStrings = $"{App.SettingsService.CurrentBiz.Curr}{item.Pr}";

            Label priceLabel = new Label {
                Text = pricesStrings,
                TextColor = (Color)Application.Current.Resources["OnBackground"],
                FontSize = (double)Application.Current.Resources["Small"],
                FontAttributes = FontAttributes.Bold
            };


            // Old price
            var oldPricesStrings = "";

            // The old price appears only when both prices are set and OldPr is higher. For
            // example, OldPr 12 and Pr 9 show a faded "€12" above "€9", because the old-price
            // label is added to the vertical stack before the current price.
            if (item.OldPr > 0 && item.Pr != null)
            {
                if (item.OldPr > item.Pr)
                {
                    oldPricesStrings = $"{App.SettingsService.CurrentBiz.Curr}{item.OldPr}";

                    Label oldPriceLabel = new Label
                    {
                        Text = oldPricesStrings,
                        Opacity = 0.6,
                        TextColor = (Color)Application.Current.Resources["OnBackground"],
                        FontSize = (double)Application.Current.Resources["Small"]
                    };                                    

                    container.Children.Add(oldPriceLabel);
                }
            }


            container.Children.Add(priceLabel);

            return container;
        }

        #endregion

    }
}

namespace BraraTra.Views {
    public partial class ItemsView : global::Xamarin.Forms.ContentPage {
        /// <summary>
        /// Builds the page in code.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            var applicationResources = global::Xamarin.Forms.Application.Current.Resources;

            self = this;
            itemImageBackground = new global::Xamarin.Forms.BoxView();
            itemImageViewer = new global::Xamarin.Forms.Image();
            global::Xamarin.Forms.Internals.INameScope nameScope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new global::Xamarin.Forms.Internals.NameScope();
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("self", this);
            if (this.StyleId == null) {
                this.StyleId = "self";
            }
            nameScope.RegisterName("itemImageBackground", itemImageBackground);
            if (itemImageBackground.StyleId == null) {
                itemImageBackground.StyleId = "itemImageBackground";
            }
            nameScope.RegisterName("itemImageViewer", itemImageViewer);
            if (itemImageViewer.StyleId == null) {
                itemImageViewer.StyleId = "itemImageViewer";
            }

            this.FlowDirection = global::BraraTra.Models.DynamicUi.MenuFlowDirection;
            this.Style = (global::Xamarin.Forms.Style)applicationResources["ContentPageStyle"];
            this.BackgroundColor = global::BraraTra.Models.DynamicUi.BizTextColor;
            this.Resources.Add("ItemToNameConverter", new global::BraraTra.Converters.ItemToNameConverter());
            this.Resources.Add("MenuSectionItemToTextConverter", new global::BraraTra.Converters.MenuSectionItemToTextConverter());

            global::Xamarin.Forms.Grid grid = new global::Xamarin.Forms.Grid();
            grid.RowSpacing = 0;
            grid.BackgroundColor = global::BraraTra.Models.DynamicUi.BizBgColor;
            global::Xamarin.Forms.RowDefinition rowDefinition = new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto };
            grid.RowDefinitions.Add(rowDefinition);
            global::Xamarin.Forms.RowDefinition rowDefinition2 = new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star };
            grid.RowDefinitions.Add(rowDefinition2);

            global::Xamarin.Forms.Image backgroundImage = new global::Xamarin.Forms.Image();
            backgroundImage.Source = global::BraraTra.Models.DynamicUi.BizImgBg;
            backgroundImage.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
            backgroundImage.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
            backgroundImage.Aspect = global::Xamarin.Forms.Aspect.AspectFill;
            backgroundImage.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            backgroundImage.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 2);
            backgroundImage.Opacity = global::BraraTra.Models.DynamicUi.BizImgBgOpacity;
            grid.Children.Add(backgroundImage);

            global::BraraTra.Templates.NavigationBar navigationBar = new global::BraraTra.Templates.NavigationBar();
            navigationBar.SetBinding(global::BraraTra.Templates.NavigationBar.TitleProperty, new global::Xamarin.Forms.Binding("Title", source: this));
            navigationBar.SetValue(global::BraraTra.Templates.NavigationBar.HorizontalImageRotationProperty, global::BraraTra.Models.DynamicUi.MenuHorizontalImageRotation);
            navigationBar.SetBinding(global::BraraTra.Templates.NavigationBar.HasBackButtonProperty, new global::Xamarin.Forms.Binding("IsBackAllowed"));
            navigationBar.SetBinding(global::BraraTra.Templates.NavigationBar.MenuLangVisibleProperty, new global::Xamarin.Forms.Binding("MenuLangsVisible"));
            navigationBar.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            grid.Children.Add(navigationBar);

            global::Xamarin.Forms.ListView listView = new global::Xamarin.Forms.ListView();
            listView.SetBinding(global::Xamarin.Forms.ItemsView<global::Xamarin.Forms.Cell>.ItemsSourceProperty, new global::Xamarin.Forms.Binding("Items"));
            listView.HasUnevenRows = true;
            listView.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
            listView.SelectionMode = global::Xamarin.Forms.ListViewSelectionMode.None;
            listView.SeparatorVisibility = global::Xamarin.Forms.SeparatorVisibility.None;
            listView.BackgroundColor = global::Xamarin.Forms.Color.Transparent;

            global::Xamarin.Forms.StackLayout stackLayout = new global::Xamarin.Forms.StackLayout();
            stackLayout.Spacing = 0;

            global::Xamarin.Forms.Image catImage = new global::Xamarin.Forms.Image();
            catImage.SetBinding(global::Xamarin.Forms.Image.SourceProperty, new global::Xamarin.Forms.Binding("CatImgUrl"));
            catImage.HeightRequest = 180;
            catImage.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Fill;
            catImage.Aspect = global::Xamarin.Forms.Aspect.AspectFill;
            global::Xamarin.Forms.DataTrigger imageTrigger = new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Image));
            imageTrigger.Binding = new global::Xamarin.Forms.Binding("CatImgUrl", converter: (global::Xamarin.Forms.IValueConverter)applicationResources["IsNullOrEmptyBoolConverter"]);
            imageTrigger.Value = "True";
            imageTrigger.Setters.Add(new global::Xamarin.Forms.Setter { Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty, Value = false });
            imageTrigger.Setters.Add(new global::Xamarin.Forms.Setter { Property = global::Xamarin.Forms.VisualElement.HeightRequestProperty, Value = 0d });
            catImage.Triggers.Add(imageTrigger);
            stackLayout.Children.Add(catImage);

            global::Xamarin.Forms.Label label = new global::Xamarin.Forms.Label();
            label.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Fill;
            label.BackgroundColor = (global::Xamarin.Forms.Color)applicationResources["Background"];
            label.Padding = new global::Xamarin.Forms.Thickness(15);
            label.FontSize = (double)applicationResources["Small"];
            label.TextColor = global::BraraTra.Models.DynamicUi.BizTextColor;
            label.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
            label.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.Center;
            label.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("CatNote"));
            global::Xamarin.Forms.DataTrigger labelTrigger = new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Label));
            labelTrigger.Binding = new global::Xamarin.Forms.Binding("CatNote", converter: (global::Xamarin.Forms.IValueConverter)applicationResources["IsNullOrEmptyBoolConverter"]);
            labelTrigger.Value = "True";
            labelTrigger.Setters.Add(new global::Xamarin.Forms.Setter { Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty, Value = false });
            label.Triggers.Add(labelTrigger);
            stackLayout.Children.Add(label);

            listView.Header = stackLayout;

            listView.ItemTemplate = new global::Xamarin.Forms.DataTemplate(CreateItemCell);
            grid.Children.Add(listView);

            global::Xamarin.Forms.ActivityIndicator activityIndicator = new global::Xamarin.Forms.ActivityIndicator();
            activityIndicator.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            activityIndicator.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 2);
            activityIndicator.Color = global::BraraTra.Models.DynamicUi.BizTextColor;
            activityIndicator.SetBinding(global::Xamarin.Forms.ActivityIndicator.IsRunningProperty, new global::Xamarin.Forms.Binding("IsBusy"));
            activityIndicator.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsBusy"));
            activityIndicator.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center;
            activityIndicator.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
            activityIndicator.WidthRequest = 50;
            grid.Children.Add(activityIndicator);

            itemImageBackground.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            itemImageBackground.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 2);
            itemImageBackground.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Fill;
            itemImageBackground.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Fill;
            itemImageBackground.BackgroundColor = global::Xamarin.Forms.Color.Black;
            itemImageBackground.Opacity = 0;
            itemImageBackground.IsVisible = false;
            global::Xamarin.Forms.TapGestureRecognizer backgroundTap = new global::Xamarin.Forms.TapGestureRecognizer();
            backgroundTap.Tapped += CloseImage;
            itemImageBackground.GestureRecognizers.Add(backgroundTap);
            grid.Children.Add(itemImageBackground);

            itemImageViewer.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            itemImageViewer.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 2);
            itemImageViewer.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
            itemImageViewer.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center;
            itemImageViewer.Aspect = global::Xamarin.Forms.Aspect.AspectFit;
            itemImageViewer.BackgroundColor = global::Xamarin.Forms.Color.Black;
            itemImageViewer.IsVisible = false;
            itemImageViewer.Scale = 0;
            global::Xamarin.Forms.TapGestureRecognizer viewerTap = new global::Xamarin.Forms.TapGestureRecognizer();
            viewerTap.Tapped += CloseImage;
            itemImageViewer.GestureRecognizers.Add(viewerTap);
            grid.Children.Add(itemImageViewer);

            this.Content = grid;
        }
    }
}

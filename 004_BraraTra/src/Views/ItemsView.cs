namespace BraraTra.Views {
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\ItemsView.xaml")]
    public partial class ItemsView : Xamarin.Forms.ContentPage {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Xamarin.Forms.ContentPage self;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Xamarin.Forms.BoxView itemImageBackground;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Xamarin.Forms.Image itemImageViewer;

        public ItemsView() {
            InitializeComponent();
        }

        private async void CloseImage(object sender, System.EventArgs e) {
            var fade = Xamarin.Forms.ViewExtensions.FadeTo(itemImageBackground, 0d, 250u);
            await Xamarin.Forms.ViewExtensions.ScaleTo(itemImageViewer, 0d, 250u);
            itemImageViewer.IsVisible = false;
            itemImageBackground.IsVisible = false;
            itemImageViewer.Source = null;
        }

        /// <summary>
        /// One item card: the image (tap to zoom; hidden when the venue or the item has none), the name,
        /// description and badges, the sections with their options, and the old and current price.
        /// </summary>
        private Xamarin.Forms.Cell CreateItemCell() {
            var grid = new Xamarin.Forms.Grid { Padding = 5, RowSpacing = 2, ColumnSpacing = 5, BackgroundColor = (Xamarin.Forms.Color)GetStaticResource("Background") };
            grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Auto });
            grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Star });

            var image = new Xamarin.Forms.Image { Aspect = Xamarin.Forms.Aspect.AspectFill, WidthRequest = 110, HeightRequest = 110, VerticalOptions = Xamarin.Forms.LayoutOptions.Start,
                IsVisible = App.SettingsService.CurrentBiz?.HasImgs == true, BackgroundColor = (Xamarin.Forms.Color)GetStaticResource("PlaceholderBg") };
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Xamarin.Forms.Binding("ImgUrl"));
            var noImage = new Xamarin.Forms.DataTrigger(typeof(Xamarin.Forms.Image)) { Binding = new Xamarin.Forms.Binding("ImgUrl", converter: (Xamarin.Forms.IValueConverter)GetStaticResource("IsNullOrEmptyBoolConverter")), Value = "True" };
            noImage.Setters.Add(new Xamarin.Forms.Setter { Property = Xamarin.Forms.VisualElement.IsVisibleProperty, Value = false });
            image.Triggers.Add(noImage);
            var imageTap = new Xamarin.Forms.TapGestureRecognizer();
            imageTap.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("ImgUrl"));
            imageTap.Tapped += ItemImageTapped;
            image.GestureRecognizers.Add(imageTap);
            Xamarin.Forms.Grid.SetRowSpan(image, 3);
            grid.Children.Add(image);

            var name = new Xamarin.Forms.Label { FontSize = (double)GetStaticResource("Large"), FontAttributes = Xamarin.Forms.FontAttributes.Bold, TextColor = BraraTra.Models.DynamicUi.BizTextColor };
            name.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding(".", converter: (Xamarin.Forms.IValueConverter)GetStaticResource("ItemToNameConverter")));
            var desc = new Xamarin.Forms.Label { FontSize = (double)GetStaticResource("Medium") };
            desc.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Desc"));
            var badges = new BraraTra.Controls.FlexReapterView { Direction = Xamarin.Forms.FlexDirection.Row, Wrap = Xamarin.Forms.FlexWrap.Wrap, ItemTemplate = CreateImageItemTemplate() };
            badges.SetBinding(BraraTra.Controls.FlexReapterView.ItemsSourceProperty, new Xamarin.Forms.Binding("Badges"));
            var nameDescBadges = new Xamarin.Forms.StackLayout { Spacing = 0, Children = { name, desc, badges } };
            Xamarin.Forms.Grid.SetColumn(nameDescBadges, 1);
            grid.Children.Add(nameDescBadges);

            var sections = new BraraTra.Controls.RepeaterView { ItemTemplate = CreateGroupTemplate() };
            sections.SetBinding(BraraTra.Controls.RepeaterView.ItemsSourceProperty, new Xamarin.Forms.Binding("Secs"));
            Xamarin.Forms.Grid.SetRow(sections, 1);
            Xamarin.Forms.Grid.SetColumn(sections, 1);
            grid.Children.Add(sections);

            var curr = App.SettingsService.CurrentBiz?.Curr;
            var oldPrice = new Xamarin.Forms.Label { FontSize = (double)GetStaticResource("Small"), Opacity = 0.6, TextDecorations = Xamarin.Forms.TextDecorations.Strikethrough };
            oldPrice.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("OldPr", stringFormat: curr + "{0}"));
            oldPrice.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("OldPr", converter: (Xamarin.Forms.IValueConverter)GetStaticResource("IsGreaterThanZeroBoolConverter")));
            var price = new Xamarin.Forms.Label { FontSize = (double)GetStaticResource("Small"), FontAttributes = Xamarin.Forms.FontAttributes.Bold };
            price.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Pr", stringFormat: curr + "{0}"));
            var prices = new Xamarin.Forms.StackLayout { Orientation = Xamarin.Forms.StackOrientation.Horizontal, HorizontalOptions = Xamarin.Forms.LayoutOptions.End, Children = { oldPrice, price } };
            prices.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("Pr", converter: (Xamarin.Forms.IValueConverter)GetStaticResource("IsGreaterThanZeroBoolConverter")));
            Xamarin.Forms.Grid.SetRow(prices, 2);
            Xamarin.Forms.Grid.SetColumn(prices, 1);
            grid.Children.Add(prices);

            return new Xamarin.Forms.ViewCell { View = new Xamarin.Forms.Frame { Padding = 4, Margin = new Xamarin.Forms.Thickness(10, 5), CornerRadius = 1, Content = grid } };
        }

        private async void ItemImageTapped(object sender, System.EventArgs e) {
            if (e is Xamarin.Forms.TappedEventArgs tapped) {
                itemImageViewer.Source = Xamarin.Forms.ImageSource.FromUri(new System.Uri((string)tapped.Parameter));
                itemImageViewer.IsVisible = true;
                itemImageBackground.IsVisible = true;
                var fade = Xamarin.Forms.ViewExtensions.FadeTo(itemImageBackground, 0.5d, 250u);
                await Xamarin.Forms.ViewExtensions.ScaleTo(itemImageViewer, 1d, 250u);
            }
        }
    }
}

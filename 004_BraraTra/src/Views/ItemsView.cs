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

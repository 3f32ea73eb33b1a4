using Xamarin.Forms;

namespace BraraTra.Models
{
    /// <summary>
    /// Theme state of the app language and of the current venue. Pages read it through x:Static
    /// when they are built, so a change shows on the pages built after it.
    /// </summary>
    public static class DynamicUi
    {
        public static Thickness PagePadding { get; set; }

        public static FlowDirection FlowDirection { get; set; } = FlowDirection.LeftToRight;

        public static double HorizontalImageRotation { get; set; }

        public static FlowDirection MenuFlowDirection { get; set; } = FlowDirection.LeftToRight;

        public static double MenuHorizontalImageRotation { get; set; }

        public static Color BizBgColor { get; set; } = Color.White;

        /// <summary>The app's Primary colour until a venue sets its own.</summary>
        public static Color BizTextColor { get; set; } = Color.FromHex("#32074F");

        public static string BizImgBg { get; set; }

        public static double BizImgBgOpacity { get; set; } = 0.1;

        /// <summary>Shown where an item or category has no image; an absolute address on the API host.</summary>
        public static string ImagePlaceholder => App.SettingsService.RestBaseUrl + "imgs/placeholder.png";
    }

    /// <summary>The command parameter of a rating star: the question's id and the star's rate.</summary>
    public class RateParameters : BindableObject
    {
        public static readonly BindableProperty FeedbackIdProperty =
            BindableProperty.Create(nameof(FeedbackId), typeof(int), typeof(RateParameters), 0);

        public int FeedbackId
        {
            get => (int)GetValue(FeedbackIdProperty);
            set => SetValue(FeedbackIdProperty, value);
        }

        public byte Rate { get; set; }
    }
}

/*
 * Gives the feedback page a Str property that hands out the string library of the shared Language
 * instance.
 */
using BraraTra.Resources;
using BraraTra.UserControl;
using BraraTra.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Melnevan.NetStandard.Utils;
using BraraTra.Resources.Values;

namespace BraraTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedbackView : ContentPage
    {
        public StringLibrary Str
        {
            get
            {
                // This is read on every access rather than cached, so a replaced provider shows up
                // on the next get.
                return Language.Instance.StringProvider;
            }
        }
    }
}

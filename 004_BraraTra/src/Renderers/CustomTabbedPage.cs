using System;
using Xamarin.Forms;

namespace BraraTra.Renderers
{
    /// <summary>A TabbedPage that tells when its selected tab is tapped again (a platform renderer raises it).</summary>
    public class CustomTabbedPage : TabbedPage
    {
        public event EventHandler TabReselcted;

        public void OnTabReselected() => TabReselcted?.Invoke(this, EventArgs.Empty);
    }
}

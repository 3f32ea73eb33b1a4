using Newtonsoft.Json;
using BraraTra.Models;
using BraraTra.Models.Loyalty;
using BraraTra.Messages;
using BraraTra.Services;
using BraraTra.Services.Data;
using BraraTra.Services.Settings;
using BraraTra.Utils;
using BraraTra.Utilities;
using BraraTra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BraraTra.Controls;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using MessagingCenter = Xamarin.Forms.MessagingCenter;

namespace BraraTra.Views
{
    public partial class ItemsView : ContentPage
    {
       
    }
}

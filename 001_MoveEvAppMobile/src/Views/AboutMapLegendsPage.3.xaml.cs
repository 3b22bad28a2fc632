using Move.EvApp.Mobile.Services;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Move.EvApp.Shared;
using Move.EvApp.Shared.Resources;
using Xamarin.Forms.GoogleMaps;
using Move.EvApp.Shared.Services;
using Move.EvApp.Shared.Analytics;
using Move.EvApp.Mobile.XForms;
using Xamarin.Essentials;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutMapLegendsPage : ContentPage
    {
    }
}

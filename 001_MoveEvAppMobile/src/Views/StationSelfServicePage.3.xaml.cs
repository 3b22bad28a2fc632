using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    /// <summary>
    /// Station self-service page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StationSelfServicePage : ContentPage
    {
    }
}

/*
 * Creates the Xamarin.Forms application, taking its root page from App.Start.
 */
using GoogleMaps = Xamarin.Forms.GoogleMaps;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reactive.Disposables;
using Microsoft.Extensions.DependencyInjection;
using Move.EvApp.Mobile.Views;

namespace Move.EvApp.Mobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SigApp : Application
    {
        public SigApp(IBundle bundle)
        {
            // Runs before App.Start so the XAML-defined Resources are loaded when passed on.
            InitializeComponent();
            MainPage = App.Start(bundle, Resources, () => new MainPage());
        }
    }
}

/*
 * Xamarin.Forms application that builds its main page through App.Start, starts App Center
 * analytics and crash reporting on launch, and broadcasts a message on resume.
 */
using System.Resources;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PriroRix : Application
    {
        public PriroRix(IBundle bundle)
        {
            InitializeComponent();
            // InitializeComponent must run first so Resources holds the XAML-declared resources
            // before App.Start receives them along with the bundle and a MainPage factory.
            MainPage = App.Start(bundle, Resources, () => new MainPage());
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Enables the Analytics and Crashes services using the key for the running platform.
            AppCenter.Start("ios=<ios-app-secret>;android=<android-app-secret>",
               typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Crashes));
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Subscribers only receive this if they use sender type PriroRix and the exact
            // "OnResume" string.
            MessagingCenter.Send(this, "OnResume");
        }
    }
}

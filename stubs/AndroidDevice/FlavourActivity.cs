// Stand-in for the Android heads of the app's other flavours, which were not shipped: when the
// setting MOVE_EVAPP_APP names SigApp or EmptyApp, the device starts this activity instead of the
// Android head's launcher. It does what such a head does: the head's services under that flavour's
// id, the splash load, then loading that flavour's Application as MainActivity loads PriroRix.
using System;
using Android.OS;
using Move.EvApp.Mobile;
using Move.EvApp.Mobile.Droid;
using Move.EvApp.Mobile.Droid.Services;
using Move.EvApp.Mobile.Empty;
using Move.EvApp.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using BundleCreator = Move.EvApp.Mobile.Droid.BundleCreator;

namespace AndroidDevice
{
    public class FlavourActivity : FormsAppCompatActivity
    {
        public const string Setting = "MOVE_EVAPP_APP";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var flavour = Environment.GetEnvironmentVariable(Setting);
            var appId = flavour switch
            {
                nameof(SigApp) => AppId.Quamebex,
                nameof(EmptyApp) => AppId.Move,
                _ => throw new InvalidOperationException($"{Setting} names no flavour of the app: {flavour}")
            };
            Forms.Init(this, bundle);
            DI.Init(appId, new DeviceService(), new ImageService(), new PdfViewerService());
            SplashActivity.Start(this, context => MainThread.Post(() =>
            {
                var assets = new BundleCreator(Resources.DisplayMetrics);
                LoadApplication(appId == AppId.Quamebex ? new SigApp(assets) : new EmptyApp(assets));
            }));
        }
    }
}

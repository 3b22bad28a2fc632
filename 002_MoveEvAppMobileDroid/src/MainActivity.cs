/*
 * Hosts the Forms app on Android. OnCreate sets up each library before loading the app. When the
 * activity is opened by a sign-in redirect rather than through the splash screen, it starts the
 * services itself, then passes that redirect to the current sign-in. Permission and activity
 * results are forwarded to the libraries that asked for them, and Exit ends the process.
 */
using System;
using Android.Content.PM;
using Android.OS;
using Android.App;
using Android.Runtime;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Xamarin.Auth;
using Xamarin.Auth.Presenters.XamarinAndroid;
using ZXing.Net.Mobile.Forms.Android;

namespace Move.EvApp.Mobile.Droid
{
    /// <summary>
    /// Rotation and resizing don't recreate the activity. The filter opens it for view links on the
    /// app's own scheme with the redirect path, which HandleIntent then reads.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Name = "ch.move.evapp.MainActivity", Exported = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, DataSchemes = new[] { "ch.move.evapp" }, DataPath = "/oauth2redirect")]
    public class MainActivity : FormsAppCompatActivity, IPlatformActions
    {
        protected override void OnCreate(Bundle bundle)
        {
            // These layouts are set before base.OnCreate so the Forms activity uses them when it
            // builds its tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            Xamarin.Essentials.Platform.Init(this, bundle);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
            FFImageLoading.Forms.Platform.CachedImageRenderer.InitImageViewHandler();

            AuthenticationConfiguration.Init(this, bundle);
            CustomTabsConfiguration.CustomTabsClosingMessage = null;

            Xamarin.Forms.Forms.Init(this, bundle);
            Xamarin.FormsGoogleMaps.Init(this, bundle);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();

            // Registered so shared code can resolve the Localize implementation through
            // DependencyService.
            DependencyService.Register<Localize>();

            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = this;

            // Reached when the app is opened through the redirect link rather than the launcher,
            // so the splash screen never ran. The empty callback is used because this activity is
            // already showing. HandleIntent comes after, as it needs the services.
            if (DI.ServiceProvider == null)
            {
                SplashActivity.Init(this, bundle);
                SplashActivity.Start(this, ctx =>
                {
                });
            }

            HandleIntent();

            try
            {
                // A failure while building the app is written to the console and rethrown, so
                // startup still fails visibly.
                LoadApplication(new PriroRix(new BundleCreator(Resources.DisplayMetrics)));
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            try
            {
                // Essentials must see these results for its own permission requests to finish; any
                // exception here is only logged, not rethrown.
                Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent intent)
        {
            // Only results NativeMedia recognises are handed to it, while the base class still
            // receives every result.
            if (global::NativeMedia.Platform.CheckCanProcessResult(requestCode, resultCode, intent))
            {
                global::NativeMedia.Platform.OnActivityResult(requestCode, resultCode, intent);
            }

            base.OnActivityResult(requestCode, resultCode, intent);
        }

        public void Exit()
        {
            // Kills this app's own process at once, without finishing the activities first.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        private void HandleIntent()
        {
            // Normal launches carry no data; only sign-in redirect links reach the authenticator,
            // and only while a sign-in has one (a new process has none).
            if (Intent.Data == null)
            {
                return;
            }

            var uri = new Uri(Intent.Data.ToString());
            // The redirect is given to the sign-in as the page being loaded, so an ongoing sign-in
            // can continue from it.
            DI.Get<IOAuthRestApiServiceClient>().AuthenticationState?.OnPageLoading(uri);
        }
    }
}

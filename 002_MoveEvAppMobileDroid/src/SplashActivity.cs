using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Move.EvApp.Mobile.Droid.Services;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Xamarin.Forms;
#pragma warning disable CS0108

namespace Move.EvApp.Mobile.Droid
{
    /// <summary>
    /// NoHistory drops this activity from the back stack once the main screen opens.
    /// </summary>
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : AppCompatActivity
    {
        private const AppId AppId = Mobile.Services.AppId.Move;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Init(this, savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // After the process is restored, OnResume can run with no service provider set, so the
            // container is built again before Start needs it.
            if (DI.ServiceProvider == null)
            {
                DI.Init(AppId, new DeviceService(), new ImageService(), new PdfViewerService());
            }

            Start(Android.App.Application.Context, ctx =>
            {
                // Start the main activity.
                StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
            });
        }

        /// <summary>
        /// Shared with MainActivity, which calls it when launched directly without going through
        /// the splash screen.
        /// </summary>
        public static void Init(Context context, Bundle savedInstanceState)
        {
            try
            {
                Forms.Init(context, savedInstanceState);
            }
            catch(Exception e)
            {
                System.Console.WriteLine(e);
            }

            DI.Init(AppId, new DeviceService(), new ImageService(), new PdfViewerService());
        }

        /// <summary>
        /// Runs the startup load on a thread-pool task. The async lambda turns into an async void
        /// delegate, so the task completes at the first await; a failing LoadAsync is written out
        /// here, and the callback still runs. The callback runs after loading, off the UI thread.
        /// </summary>
        public static void Start(Context context, Action<Context> action)
        {
            var task = new Task(async () =>
            {
                // Set before loading so that services used by LoadAsync can resolve
                // density-specific assets.
                Mobile.BundleCreator.Current = new BundleCreator(context.Resources.DisplayMetrics);
                try
                {
                    await DI.Get<ISplashScreenService>().LoadAsync();
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e);
                }

                // Invoke callback(s)
                action.Invoke(context);
            });
            task.Start();
        }

        public override void OnBackPressed()
        {
            // Disable going back to the MainActivity
        }
    }
}

// Stand-in for Mono.Android (Xamarin.Android, not available here): the members of Android.* and
// Java.* that the Android head calls. Activities run the lifecycle that the device stand-in drives;
// the package and version come from the head's AndroidManifest.xml beside the app.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Runtime
{
    public class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public static class Process
    {
        public static event Action<int> Killed;

        public static int MyPid() => Environment.ProcessId;

        /// <summary>
        /// Android ends the process here; this stub only raises Killed with the pid and leaves the
        /// process running.
        /// </summary>
        public static void KillProcess(int pid) => Killed?.Invoke(pid);
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string _value;

        private Uri(string value) => _value = value;

        public static Uri Parse(string value) => new Uri(value);

        public override string ToString() => _value;
    }
}

namespace Android.Util
{
    public enum DisplayMetricsDensity
    {
        Low = 120,
        Medium = 160,
        High = 240,
        Xhigh = 320,
        Xxhigh = 480,
        Xxxhigh = 640
    }

    public class DisplayMetrics
    {
        /// <summary>
        /// Fixed at Xxhigh (480) in this stub, where Android reports the density of the device's
        /// screen.
        /// </summary>
        public DisplayMetricsDensity DensityDpi { get; set; } = DisplayMetricsDensity.Xxhigh;
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public class PackageInfo
    {
        public string PackageName { get; internal set; }

        public string VersionName { get; internal set; }
    }

    /// <summary>
    /// Knows the one package installed: the app whose AndroidManifest.xml lies beside it.
    /// </summary>
    public class PackageManager
    {
        private static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// Android throws PackageManager.NameNotFoundException for an unknown package; this stub
        /// throws InvalidOperationException, also when no manifest file is found, and it ignores
        /// flags.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var manifest = Manifest;
            if (manifest == null || (string)manifest.Attribute("package") != packageName)
            {
                throw new InvalidOperationException($"No package {packageName} is installed.");
            }

            return new PackageInfo { PackageName = packageName, VersionName = (string)manifest.Attribute(Android + "versionName") };
        }

        internal static XElement Manifest
        {
            get
            {
                var path = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
                return File.Exists(path) ? XDocument.Load(path).Root : null;
            }
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public Res.Resources Resources { get; } = new Res.Resources();

        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();

        /// <summary>
        /// Null here when AndroidManifest.xml is missing from the app's base directory, while
        /// Android always gives the package's name.
        /// </summary>
        public string PackageName => (string)PM.PackageManager.Manifest?.Attribute("package");
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        /// <summary>
        /// The context is ignored here; the intent records only the activity type.
        /// </summary>
        public Intent(Context context, Type type)
        {
            Component = type;
        }

        public Intent(string action, Android.Net.Uri data)
        {
            Action = action;
            Data = data;
        }

        public Type Component { get; }

        public string Action { get; }

        public Android.Net.Uri Data { get; set; }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public string Name { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string[] DataSchemes { get; set; }
        public string DataPath { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public static class Application
    {
        public static Context Context { get; } = new Context();
    }

    /// <summary>
    /// An activity: the device calls its lifecycle, and the intents it starts go to the device.
    /// </summary>
    public class Activity : Context
    {
        /// <summary>
        /// Raised for each activity that an activity starts; the device creates and runs it.
        /// </summary>
        public static event Action<Intent> ActivityStarted;

        public Intent Intent { get; set; }

        public void StartActivity(Intent intent) => ActivityStarted?.Invoke(intent);

        public void PerformCreate(Bundle bundle) => OnCreate(bundle);

        public void PerformResume() => OnResume();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        public virtual void OnBackPressed()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Content.PM.Permission[] grantResults)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity
    {
    }
}

namespace Java.Util
{
    public class Locale
    {
        private readonly CultureInfo _culture;

        private Locale(CultureInfo culture) => _culture = culture;

        /// <summary>
        /// The device's language, as Android writes it: "fr_CH".
        /// </summary>
        public static Locale Default => new Locale(CultureInfo.CurrentUICulture);

        public override string ToString() => _culture.Name.Replace('-', '_');
    }
}

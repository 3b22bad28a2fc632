/*
 * Exposes the installed Android package's version name to shared code through the Forms dependency
 * service, read from package info for the current context's own package name.
 */
using Android.Content.PM;
using Move.EvApp.Mobile;
using Xamarin.Forms;

[assembly: Dependency(typeof(Move.EvApp.Mobile.Droid.AppVersionProvider))]
namespace Move.EvApp.Mobile.Droid
{
    public class AppVersionProvider : IAppVersionProvider
    {
        public string AppVersion
        {
            get
            {
                var context = global::Xamarin.Forms.Forms.Context;
                return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            }
        }
    }
}

using System;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Extensions
{
    /// <summary>
    /// Looks up XAML resources by key, from the application dictionary by default.
    /// </summary>
    public static class Resources
    {
        public static object Get(string resourceKey) => ResourcesFrom(Application.Current)[resourceKey];

        public static T Get<T>(string resourceKey) => (T)Get(resourceKey);

        /// <summary>
        /// Only an Application or VisualElement has a dictionary here; any other instance
        /// throws.
        /// </summary>
        public static ResourceDictionary ResourcesFrom(object instance)
            => (instance as Application)?.Resources ??
               (instance as VisualElement)?.Resources ??
               throw new Exception($"{instance.GetType().Name} is not a valid resource.");
    }
}

using System;
using System.Globalization;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Localization
{
    /// <summary>
    /// Gives the text of a "Class.Key" name, such as "Views.Common_OK", from the shared resource
    /// class of that name, in the device's language; an unknown name gives the name itself.
    /// "APP_VERSION" gives the version of the app.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        private const string ResourceNamespace = "Move.EvApp.Shared.Localization.";
        private const string AppVersionKey = "APP_VERSION";

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null) return string.Empty;
            if (Text == AppVersionKey) return DependencyService.Get<IAppVersionProvider>()?.AppVersion ?? string.Empty;
            var separator = Text.IndexOf('.');
            if (separator < 0) return Text;
            var resourceType = typeof(Shared.Localization.Views).Assembly.GetType(ResourceNamespace + Text.Substring(0, separator));
            if (resourceType == null) return Text;
            var culture = DependencyService.Get<ILocalize>()?.GetCurrentCultureInfo() ?? CultureInfo.CurrentUICulture;
            var manager = new ResourceManager(resourceType.FullName, resourceType.Assembly);
            return manager.GetString(Text.Substring(separator + 1), culture) ?? Text;
        }
    }
}

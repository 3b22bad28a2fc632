using System.Globalization;
using Move.EvApp.Generated.Portal.V2;

namespace Move.EvApp.Mobile.Converters
{
    using Views = Move.EvApp.Shared.Localization.Views;

    /// <summary>
    /// The name of a help request's topic; no topic asks the driver to choose one.
    /// </summary>
    public class HelpRequestThemeConverter : BaseConverterOneWay<HelpRequestDTOTopic, string>
    {
        public override string ConvertFrom(HelpRequestDTOTopic value, CultureInfo culture) =>
            value == HelpRequestDTOTopic.None ? Views.ContactUs_SelectHelpRequestTheme : value.ToString();
    }
}

using System;
using System.Globalization;
using System.Linq;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Helpers;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    using Views = Move.EvApp.Shared.Localization.Views;

    /// <summary>
    /// The opposite of a boolean; any other value counts as false.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool state && state);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool state && state);
    }

    /// <summary>
    /// Whether a number passes the test the parameter names: "More0", above zero.
    /// </summary>
    public class IntToBooleanConverter : BaseConverterOneWay<int, bool>
    {
        public override bool ConvertFrom(int value, CultureInfo culture) => value > 0;
    }

    /// <summary>
    /// Whether a text is set: not null and not empty.
    /// </summary>
    public class NullOrEmptyToBooleanConverter : BaseConverterOneWay<object, bool>
    {
        public override bool ConvertFrom(object value, CultureInfo culture) => !string.IsNullOrEmpty(value?.ToString());
    }

    /// <summary>
    /// A value in the format that the parameter gives, such as "{0} kW"; no value gives "-".
    /// </summary>
    public class ObjectToValueUnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value == null ? PriceHelper.NoPrice : string.Format(parameter?.ToString() ?? "{0}", value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }

    /// <summary>
    /// The name of a help request's topic; no topic asks the driver to choose one.
    /// </summary>
    public class HelpRequestThemeConverter : BaseConverterOneWay<HelpRequestDTOTopic, string>
    {
        public override string ConvertFrom(HelpRequestDTOTopic value, CultureInfo culture) =>
            value == HelpRequestDTOTopic.None ? Views.ContactUs_SelectHelpRequestTheme : value.ToString();
    }

    /// <summary>
    /// A monthly price: "CHF 12.00 / month"-like, from the price format.
    /// </summary>
    public class PricePerMonthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ((double?)value).ToPriceFormat();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }

    /// <summary>
    /// Whether a rental can be used to charge: it is active.
    /// </summary>
    public class RentalSubscriptionStatusConverter : BaseConverterOneWay<RentalSubscriptionStatusDTO, bool>
    {
        public override bool ConvertFrom(RentalSubscriptionStatusDTO value, CultureInfo culture) => value == RentalSubscriptionStatusDTO.ACTIVE;
    }

    /// <summary>
    /// Whether a subscription is active.
    /// </summary>
    public class IsSubscriptionActiveConverter : BaseConverterOneWay<SubscriptionDTO, bool>
    {
        public override bool ConvertFrom(SubscriptionDTO value, CultureInfo culture) => value.Active == true;
    }

    /// <summary>
    /// How an activated pack renews: automatically or not at all.
    /// </summary>
    public class PackRenewalNameConverter : BaseConverterOneWay<ActivatedActivationPackDTO, string>
    {
        public override string ConvertFrom(ActivatedActivationPackDTO value, CultureInfo culture) =>
            value.Autorenewed == true ? Views.Pack_Autorenewed : Views.Pack_NotRenewed;
    }

    /// <summary>
    /// How much of a pack's advantage is used, from 0 to 1; an unlimited one shows as unused.
    /// </summary>
    public class PackConsumptionConverter : BaseConverterOneWay<ConsumptionAdvantagePackDTO, double>
    {
        public override double ConvertFrom(ConsumptionAdvantagePackDTO value, CultureInfo culture) =>
            value.LimitAdvantage > 0 ? Math.Min(1, (value.Consumption ?? 0) / value.LimitAdvantage.Value) : 0;
    }
}

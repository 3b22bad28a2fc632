/*
 * Turns an ActivableActivationPackDTO into localized availability text by formatting its
 * NbDaysLength into the Pack_Availability resource. Any other value, or a pack without a day
 * count, gives null, and converting back is not supported.
 */
using Move.EvApp.Shared.Localization;
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class ActivablePackToAvailabilityDurationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ActivableActivationPackDTO a)
            {
                if (!a.NbDaysLength.HasValue) return null;

                // For example, an NbDaysLength of 30 fills the format's placeholder with 30.
                return string.Format(Views.Pack_Availability, a.NbDaysLength);
            }
            else
            {
                return null;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Maps a bill status to display text for Xamarin.Forms bindings, taking each known status's string
 * from the shared localized Views resources. Values that are not a bill status give null, and
 * converting back is not supported.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Shared.Localization;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters.Billing
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class BillStatusToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is BillListDtoBillStatus))
            {
                return null;
            }

            // Six statuses have their own localized entry; any other enum value falls back to its
            // enum name through ToString, so a status added later shows untranslated rather than
            // failing.
            var returnValue = value is BillListDtoBillStatus ? (BillListDtoBillStatus)value switch
            {
                BillListDtoBillStatus.Paid => Views.BillStatus_Paid,
                BillListDtoBillStatus.Canceled => Views.BillStatus_Canceled,
                BillListDtoBillStatus.Errored => Views.BillStatus_Errored,
                BillListDtoBillStatus.Open => Views.BillStatus_Open,
                BillListDtoBillStatus.Sent => Views.BillStatus_Sent,
                BillListDtoBillStatus.PartiallyPaid => Views.BillStatus_PartiallyPaid,
                _ => value.ToString()
            } : value.ToString();

            return returnValue;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

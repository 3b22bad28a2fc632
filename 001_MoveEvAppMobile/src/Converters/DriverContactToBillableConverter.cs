/*
 * True for a contact whose group admin and group billing flags are both set and who is a group
 * admin or whose group billing is not active. A null flag, or a value that is not a contact, gives
 * false.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V1;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class DriverContactToBillableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ContactDTO dto && dto.GroupAdmin.HasValue && dto.GroupBillingActive.HasValue &&
                   (dto.GroupAdmin.Value || !dto.GroupBillingActive.Value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Shows a contact's name through the GetUnifiedName extension. Any value that is not a contact
 * binds to null; the cast to object gives both branches of the conditional one type.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Shared.Extensions;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class ContactNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ContactDTO dto ? dto.GetUnifiedName() : (object)null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

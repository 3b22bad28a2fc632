/*
 * Returns true only when the subclass's AppId equals the running app's DI.AppId, and can also
 * require the bound value not to be false. Converting back is not supported.
 */
using Move.EvApp.Mobile.Services;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public abstract class AbstractAppIdToBooleanConverter : IValueConverter
    {
        protected abstract AppId AppId { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is string p && p.Equals("AppIdOnly"))
            {
                return AppId == DI.AppId;
            }
            else
            {
                // A null value counts as true, so only an explicit false overrides a matching
                // AppId.
                return AppId == DI.AppId && !(value != null && (bool)value == false);
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

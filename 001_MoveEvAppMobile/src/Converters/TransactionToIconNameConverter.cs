/*
 * Maps a transaction's activation type to the image file name for its list icon, defaulting to the
 * RFID icon.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    // <summary>
    // Creates the icon names for the transactions view
    // Mapping ActivationType -> icon name
    //
    // RFID -> ic_rfid.png
    // APP -> cell_phone.png
    // not set -> ic_rfid.png
    // any other value -> .png
    //
    // </summary>
    public class TransactionToIconNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not a transaction gives an empty string with no ".png" suffix, unlike
            // every other path.
            if (!(value is TransactionListDTO transaction))
            {
                return "";
            }

            var iconName = "ic_rfid";
            // An unset type returns early with the default name, so the switch only sees set
            // values.
            if (transaction.ActivationType == null)
            {
                return iconName + ".png";
            }

            // RFID keeps the default name and REMOTE switches to the phone icon. Every other value
            // clears the name, leaving just ".png".
            switch (transaction.ActivationType)
            {
                case TransactionListDTOActivationType.RFID:
                    break;
                case TransactionListDTOActivationType.REMOTE:
                    iconName = "cell_phone";
                    break;
                default:
                    iconName = string.Empty;
                    break;
            }

            return iconName + ".png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Turns any of three generated convenience enums into a localized display name. Rating-input and
 * rating-level values are mapped onto ConvenienceStateDTOConvenienceType by member name. A value
 * that is already of the state enum is used directly. The switch then returns the matching string
 * from the Views localization resources. Any other input, including null, yields null, and
 * converting back is not supported.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using static Move.EvApp.Shared.Localization.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    // <summary>
    // 
    // Build the convenience type names based on the enum
    // also accepts ConvenienceStateDTOConvenienceType, as they contain values which are mutual exclusive with this enum
    //
    // enum ConvenienceStateDTOConvenienceType {
    //  DRINKS
    //  HOSTING
    //  PAID_PARKING
    //  PLAYGROUND
    //  RESTAURANTS
    //  SHOPPING
    //  TOILETS }
    //
    // 
    // Map to the corresponding localized string
    // 
    // </summary>
    public class ConvenienceTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only these three enum types get through. Every other type, and null, goes straight
            // to the final null return.
            if (value is ConvenienceStateDTOConvenienceType || value is ConvenienceRatingInputDTOType ||
                value is ConvenienceRatingLevelDTOConvenienceType)
            {
                // Assigned on every branch below, because TryParse sets its out value to the
                // enum's default even when parsing fails.
                ConvenienceStateDTOConvenienceType convenienceType;
                if (value is ConvenienceRatingInputDTOType ratingInputType)
                {
                    // The conversion goes through the member name, so a member only matches when
                    // both enums spell it identically. If the name has no counterpart, TryParse's
                    // false result is ignored and convenienceType stays at
                    // default(ConvenienceStateDTOConvenienceType).
                    Enum.TryParse(ratingInputType.ToString(), out convenienceType);
                }
                else if (value is ConvenienceRatingLevelDTOConvenienceType ratingLevelType)
                {
                    // Same name-based mapping as above, applied to the rating-level enum.
                    Enum.TryParse(ratingLevelType.ToString(), out convenienceType);
                }
                else
                {
                    // The outer test guarantees that value is this enum once neither of the other
                    // two types matched.
                    convenienceType = (ConvenienceStateDTOConvenienceType) value;
                }
                switch (convenienceType)
                {
                    case ConvenienceStateDTOConvenienceType.DRINKS:
                        return ConvenienceType_DRINKS;
                    case ConvenienceStateDTOConvenienceType.TOILETS:
                        return ConvenienceType_TOILETS;
                    case ConvenienceStateDTOConvenienceType.RESTAURANTS:
                        return ConvenienceType_RESTAURANTS;
                    case ConvenienceStateDTOConvenienceType.PAID_PARKING:
                        return ConvenienceType_PAID_PARKING;
                    case ConvenienceStateDTOConvenienceType.SHOPPING:
                        return ConvenienceType_SHOPPING;
                    case ConvenienceStateDTOConvenienceType.PLAYGROUND:
                        return ConvenienceType_PLAYGROUND;
                    case ConvenienceStateDTOConvenienceType.HOSTING:
                        return ConvenienceType_HOSTING;
                    // Members not listed here fall through to the null return after the switch.
                    default:
                        break;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

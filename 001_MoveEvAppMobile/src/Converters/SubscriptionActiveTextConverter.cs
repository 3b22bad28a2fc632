/*
 * Chooses a localized status line for a subscription from its Active flag and validity dates,
 * filling in a local-time date where the text refers to one.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using static Move.EvApp.Shared.Localization.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class SubscriptionActiveTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SubscriptionDTO subscription)
            {
                // A subscription whose Active flag is unset yields null, as does any value that is
                // not a subscription.
                if (subscription.Active != null)
                {
                    if (subscription.Active.Value)
                    {
                        return SelectSubscription_Active;
                    }

                    // The checks run in order, so an inactive subscription that starts in the
                    // future reports its start date ahead of any ValidTo. The comparison is
                    // between instants, so time zone offsets do not affect it.
                    if (subscription.ValidFrom != null &&
                        subscription.ValidFrom.Value > DateTimeOffset.Now)
                    {
                        return string.Format(SelectSubscription_ActiveFrom,
                            subscription.ValidFrom?.ToLocalTime().ToString("dd.MM.yyyy"));
                    }

                    // Reached only when ValidFrom is unset or not in the future. ValidTo is used
                    // whenever it is present, whether it lies in the past or the future, and dates
                    // print as day.month.four-digit year.
                    if (subscription.ValidTo != null)
                    {
                        return string.Format(SelectSubscription_InactiveSince,
                            subscription.ValidTo?.ToLocalTime().ToString("dd.MM.yyyy"));
                    }

                    return SelectSubscription_Inactive;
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

/*
 * Shows how many whole minutes a transaction has run. Start and stop times are read through
 * dynamic binding, so any object with DatetimeStart and DatetimeStop properties works.
 */
using System;
using System.Globalization;
using static Move.EvApp.Shared.Localization.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class TransactionToMinutesDurationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ComputeDuration(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static object ComputeDuration(dynamic t)
        {
            // A null value or an unset start gives null. An object lacking these properties fails
            // at runtime binding instead.
            if (t?.DatetimeStart == null)
                return null;
            dynamic fromDt = t.DatetimeStart;
            // An unset stop means the transaction is still running, so elapsed time is measured up
            // to now.
            dynamic toDt = t.DatetimeStop ?? DateTimeOffset.UtcNow;
            return ComputeDuration(toDt, fromDt);
        }

        private static object ComputeDuration(DateTimeOffset to, DateTimeOffset fromDt)
        {
            // The cast truncates, so 90 minutes 40 seconds gives 90, shown with the plural format.
            // A duration of 1 minute or less, including 0, uses the singular format.
            var duration = (int)to.Subtract(fromDt).TotalMinutes;
            return string.Format(
                duration > 1 ? Minutes_Format_Multiple : Minutes_Format_Single,
                duration);
        }
    }
}

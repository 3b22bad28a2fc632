/*
 * Formats durations for display, using localized unit words from Shared.Localization.Common. It
 * also renders zero-padded clock-style strings after rounding the minutes up to the next quarter
 * hour; ToStringPaddedTotalHours and ToStringPaddedTotalDays both do their rounding through
 * GetMinutesRoundedToFifteen.
 */
using System;

namespace Move.EvApp.Mobile.Extensions
{
    public static class TimeSpanExtensions
    {
        public static string ToLocalizedText(this TimeSpan timeSpan)
        {


            // A minutes part of exactly one is dropped: 1h01m prints as "1 Hours" and 61 seconds
            // falls through to "61 Seconds".
            // Whole days count as hours, so 25 hours prints as "25 Hours".
            if (timeSpan.TotalMinutes >= 60 && (int)timeSpan.TotalHours >= 1 && timeSpan.Minutes > 1)
                return $"{(int)timeSpan.TotalHours} {Shared.Localization.Common.Hours} {timeSpan.Minutes} {Shared.Localization.Common.Minutes}";
            else if (timeSpan.TotalMinutes >= 60 && (int)timeSpan.TotalHours >= 1)
                return $"{(int)timeSpan.TotalHours} {Shared.Localization.Common.Hours}";
            else if (timeSpan.TotalSeconds >= 60 && timeSpan.Minutes > 1)
                return $"{timeSpan.Minutes} {Shared.Localization.Common.Minutes}";
            else
                return $"{(int)timeSpan.TotalSeconds} {Shared.Localization.Common.Seconds}";
        }

        /// <summary>
        /// Always prints both parts, so 45 minutes gives "0 Hours 45 Minutes". The hours include
        /// whole days.
        /// </summary>
        public static string ToLocalizedFullText(this TimeSpan timeSpan)
        {
            return $"{(int)timeSpan.TotalHours} {Shared.Localization.Common.Hours} {timeSpan.Minutes} {Shared.Localization.Common.Minutes}";
        }

        public static string ToStringPaddedTotalHours(this TimeSpan timeSpan)
        {
            var roundedTime = GetMinutesRoundedToFifteen(timeSpan);
            // Uses total hours, so 1 day 2 h 10 min rounds to 1.02:15 and prints "26:15". PadLeft
            // only pads, so three-digit hours print in full.
            return $"{((int)roundedTime.TotalHours).ToString().PadLeft(2, '0')}:{roundedTime.Minutes.ToString().PadLeft(2, '0')}";
        }

        public static string ToStringPaddedTotalDays(this TimeSpan timeSpan)
        {
            var roundedTime = GetMinutesRoundedToFifteen(timeSpan);
            // For example, 1 day 2 h 50 min rounds to 1.03:00, because the 60 minutes carry into
            // the hour, and prints "01:03:00".
            return $"{((int)roundedTime.TotalDays).ToString().PadLeft(2, '0')}:{roundedTime.Hours.ToString().PadLeft(2, '0')}:{roundedTime.Minutes.ToString().PadLeft(2, '0')}";
        }

        public static TimeSpan GetMinutesRoundedToFifteen(TimeSpan timeSpan)
        {
            // Seconds and milliseconds are dropped, not rounded, and then the minutes round up:
            // 10:01 becomes 10:15, and 10:46 becomes 11:00 because the constructor carries 60
            // minutes into the hour. Exact quarters, and 1:00:30, keep their minutes.
            return new TimeSpan(timeSpan.Days, timeSpan.Hours, (int)Math.Ceiling(timeSpan.Minutes / 15d) * 15, 0);
        }
    }
}

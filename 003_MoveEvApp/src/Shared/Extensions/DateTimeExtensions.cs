/*
 * Turns a DateTimeOffset into seconds since the Unix epoch, measured in UTC.
 */
namespace Move.EvApp.Shared.Extensions
{
    using System;

    public static class DateTimeExtensions
    {
        public static long ToUnixTimeSeconds(this DateTimeOffset dateTime)
        {
            var time = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);
            // The difference compares UTC instants, so the input's offset does not matter.
            // Convert.ToInt64 rounds half to even: 1.5 s gives 2 and 2.5 s gives 2.
            return Convert.ToInt64((dateTime - time).TotalSeconds);
        }
    }
}

/*
 * Numbers days Monday=1 through Sunday=7, unlike .NET DayOfWeek, where Sunday is 0.
 */
namespace Move.EvApp.Mobile.Models.OpeningHours
{
    public enum OpeningDay
    {
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
        Sunday = 7
    }
}

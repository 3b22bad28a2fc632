using System.Collections.Generic;

namespace Move.EvApp.Mobile.Models.OpeningHours
{
    /// <summary>
    /// The periods in which a hub is open on one day of the week.
    /// </summary>
    public class OpeningHour
    {
        public OpeningDay OpeningDay { get; set; }
        public IReadOnlyCollection<OpeningPeriod> Periods { get; set; }
    }

    /// <summary>
    /// From Begin to End, both "HH:mm".
    /// </summary>
    public class OpeningPeriod
    {
        public string Begin { get; set; }
        public string End { get; set; }
    }
}

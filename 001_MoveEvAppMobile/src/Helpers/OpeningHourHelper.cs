/*
 * Turns a hub's station opening-hour entries into one OpeningHour per day and decides whether the
 * hub counts as open around the clock. GetFormattedOpeningHours copies each entry's periods. It
 * either maps the entry's day type onto one weekday by enum name or spreads the periods over an
 * Everyday, Workdays or Weekend group. IsOpenTwentyfourSeven checks the flag first, then an
 * Everyday entry, then the per-day or group entries. Each check goes through
 * IsTwentyFourHoursPeriod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Mobile.Models.OpeningHours;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Extensions;

namespace Move.EvApp.Mobile.Helpers
{
    public class OpeningHourHelper
    {
        /// <summary>
        /// A full-day period must begin with exactly this text; the comparison is on strings, so
        /// "0:00" would not match.
        /// </summary>
        private const string Midnight = "00:00";
        /// <summary>
        /// Any of these end times closes a full day, e.g. Begin 00:00 with End 23:59 qualifies.
        /// </summary>
        private static readonly string[] ValidMidnights = { "00:00", "24:00", "23:59" };
        private static readonly OpeningDay[] DaysOfTheWeek = EnumExtensions.GetValues<OpeningDay>();

        public static IReadOnlyCollection<OpeningHour> GetFormattedOpeningHours(HubDto selectedHubDto)
        {
            if (selectedHubDto.OpeningHours == null)
            {
                return new List<OpeningHour>();
            }

            var openingHours = new List<OpeningHour>();
            foreach (var stationOpeningHour in selectedHubDto.OpeningHours)
            {
                // Every OpeningHour built from this entry shares this one periods array, so a
                // change to one day's periods shows in its group siblings.
                var periods = stationOpeningHour.Periods.Select(p =>
                    new OpeningPeriod
                    {
                        Begin = p.Begin,
                        End = p.End,
                    }).ToArray();

                // An entry whose day type name parses as an OpeningDay becomes a single day;
                // otherwise the switch below expands it.
                if (Enum.TryParse(stationOpeningHour.OpenDays.ToString(), out OpeningDay weekday))
                {
                    openingHours.Add(new OpeningHour
                    {
                        OpeningDay = weekday,
                        Periods = periods,
                    });
                }
                else
                {
                    // A day type the switch does not list maps to no days, so its entry adds
                    // nothing.
                    var openingDays = stationOpeningHour.OpenDays switch
                    {
                        OpenOnType.Everyday => EnumExtensions.GetValues<OpeningDay>(),
                        OpenOnType.Workdays => new[]
                        {
                            OpeningDay.Monday,
                            OpeningDay.Tuesday,
                            OpeningDay.Wednesday,
                            OpeningDay.Thursday,
                            OpeningDay.Friday,
                        },
                        OpenOnType.Weekend => new[]
                        {
                            OpeningDay.Saturday,
                            OpeningDay.Sunday,
                        },
                        _ => Array.Empty<OpeningDay>(),
                    };
                    openingHours.AddRange(openingDays
                        .Select(dayOpen => new OpeningHour
                        {
                            OpeningDay = dayOpen,
                            Periods = periods,
                        }));
                }
            }

            return openingHours;
        }

        /// <summary>
        /// True when the flag is set, when an "Everyday" entry starts with a full-day period, or when
        /// every weekday has a full-day first period, in its own entry or in its Workdays or Weekend
        /// entry.
        /// </summary>
        public static bool IsOpenTwentyfourSeven(HubDto selectedHubDto)
        {
            if (selectedHubDto.OpenTwentyfourSeven == true)
            {
                return true;
            }

            if (selectedHubDto.OpeningHours == null)
            {
                return false;
            }

            // An Everyday entry decides the answer on its own: only its first period is checked,
            // and all other entries are ignored.
            var stationOpeningHourDto = selectedHubDto.OpeningHours?.FirstOrDefault(o => o.OpenDays == OpenOnType.Everyday);
            if (stationOpeningHourDto != null && stationOpeningHourDto.OpenDays == OpenOnType.Everyday)
            {
                return IsTwentyFourHoursPeriod(stationOpeningHourDto?.Periods?.FirstOrDefault());
            }

            // Keys on the day type, so two entries with the same OpenDays make ToDictionary throw.
            var allDays = selectedHubDto.OpeningHours?.ToDictionary(oh => oh.OpenDays);
            if (allDays == null)
            {
                return false;
            }

            var fullDays = DaysOfTheWeek
                .Select(day =>
                {
                    // A day with no matching entry, its own or its group's, gets an empty array,
                    // which fails the full-day check and makes the result false.
                    return (Enum.TryParse(day.ToString(), out OpenOnType openOnValue) && allDays.TryGetValue(openOnValue, out var stationOpeningHour)
                            || allDays.TryGetValue(day is OpeningDay.Saturday or OpeningDay.Sunday ? OpenOnType.Weekend : OpenOnType.Workdays, out stationOpeningHour)
                        ? stationOpeningHour.Periods
                        : Array.Empty<StationPeriodDto>());
                })
                .Count(p => IsTwentyFourHoursPeriod(p?.FirstOrDefault()));

            // Every day of the week must be open all day.
            return fullDays == DaysOfTheWeek.Length;
        }

        private static bool IsTwentyFourHoursPeriod(StationPeriodDto? period)
        {
            // A null period, e.g. from an entry with no periods, gives false through the
            // null-conditional Begin.
            return period?.Begin == Midnight && ValidMidnights.Any(vm => vm == period?.End);
        }
    }
}

/*
 * Represents one weekday's opening and closing times. It is built either from a platform
 * work-hours model, whose open and close strings are parsed with the invariant culture, or
 * directly from values. The setters are private, but JsonProperty lets Json.NET still fill them on
 * deserialization. Equal opening and closing times mean open all day.
 */
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public class DayWorkHours
    {
        [JsonProperty]
        public DayOfWeek Day { get; private set; }

        [JsonProperty]
        public TimeSpan OpeningTime { get; private set; }

        [JsonProperty]
        public TimeSpan ClosingTime { get; private set; }

        public bool IsAlwaysOpen => OpeningTime == ClosingTime;

        /// <summary>
        /// TimeSpan.Parse throws on a null or malformed string; for example "09:30" parses to 9 h
        /// 30 min. The weekday number is mapped through TimeFormatter.ConvertToDayOfWeek.
        /// </summary>
        public static DayWorkHours CreateFromWorkHours(Platform.Client.Services.LocationsService.Models.WorkHours workHours)
        {
            return new DayWorkHours()
            {
                OpeningTime = TimeSpan.Parse(workHours.Open, CultureInfo.InvariantCulture),
                ClosingTime = TimeSpan.Parse(workHours.Close, CultureInfo.InvariantCulture),
                Day = TimeFormatter.ConvertToDayOfWeek(workHours.DayOfWeek),
            };
        }

        public static DayWorkHours Create(DayOfWeek day, TimeSpan openingTime, TimeSpan closingTime)
        {
            return new DayWorkHours()
            {
                OpeningTime = openingTime,
                ClosingTime = closingTime,
                Day = day,
            };
        }

        public string GetOpeningTimeString()
        {
            return TimeFormatter.FormatToTime(OpeningTime);
        }

        public string GetClosingTimeString()
        {
            return TimeFormatter.FormatToTime(ClosingTime);
        }
    }
}

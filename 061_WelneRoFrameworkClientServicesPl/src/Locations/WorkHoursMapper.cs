using System;
using System.Globalization;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Working hours mapper.
    /// </summary>
    public static class WorkHoursMapper
    {
        /// <summary>
        /// Mapper from platform <see cref="IWorkHours"/> to <see cref="WorkHours"/>.
        /// </summary>
        /// <param name="workHours">The <see cref="IWorkHours"/>.</param>
        /// <returns>The <see cref="WorkHours"/>.</returns>
        public static WorkHours ToFramework(this IWorkHours workHours)
        {
            // DayOfWeek, Open and Close are passed through as the platform strings, and no parsing
            // is done at this step.
            return new WorkHours(workHours.DayOfWeek, workHours.Open, workHours.Close);
        }

        /// <summary>
        /// Map <see cref="IWorkHours"/> to platform <see cref="IWorkHours"/> .
        /// </summary>
        /// <param name="workHours">The <see cref="IWorkHours"/>.</param>
        /// <returns>The <see cref="IWorkHours"/>.</returns>
        public static TWorkHours ToPlatform<TWorkHours>(this IWorkHours workHours)
            where TWorkHours : IWorkHours, new()
        {
            return new TWorkHours
            {
                DayOfWeek = workHours.DayOfWeek,
                Open = workHours.Open,
                Close = workHours.Close
            };
        }

        /// <summary>
        /// Map <see cref="IWorkHours"/> from client to <see cref="DayWorkHours"/> for presentation layer.
        /// </summary>
        /// <param name="workHours">The <see cref="IWorkHours"/> from client.</param>
        /// <returns>The <see cref="DayWorkHours"/> for presentation layer.</returns>
        public static DayWorkHours ToDayWorkHours(this IWorkHours workHours)
        {
            // An unparseable day name is ignored and falls back to default(DayOfWeek), which is
            // Sunday. An open or close time that cannot be parsed makes TimeSpan.Parse throw
            // FormatException. For example, "09:30" gives 9 hours 30 minutes.
            Enum.TryParse(workHours.DayOfWeek, out DayOfWeek day);
            var open = TimeSpan.Parse(workHours.Open, CultureInfo.InvariantCulture);
            var close = TimeSpan.Parse(workHours.Close, CultureInfo.InvariantCulture);

            return new DayWorkHours(day, open, close);
        }
    }
}

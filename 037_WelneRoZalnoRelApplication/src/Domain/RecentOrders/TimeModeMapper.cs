using System;
using TimeModeClientEnum = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.TimeMode;

namespace WelneRo.ZalnoRel.Application.Domain.RecentOrders
{
    /// <summary>
    /// Method extensions for converting the client time mode to the application type.
    /// </summary>
    public static class TimeModeMapper
    {
        /// <summary>
        /// Convert client time mode to the application type.
        /// </summary>
        /// <param name="value">Client time mode</param>
        /// <returns>Application time mode</returns>
        public static TimeMode ToApplicationEnum(this TimeModeClientEnum value)
        {
            // Client and application time modes map one to one.
            switch (value)
            {
                case TimeModeClientEnum.Asap:
                    return TimeMode.Asap;
                case TimeModeClientEnum.Advance:
                    return TimeMode.Advance;
                case TimeModeClientEnum.ManualFire:
                    return TimeMode.ManualFire;
                default:
                    // An unknown client time mode throws instead of falling back to Asap.
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Convert the application time mode to the client type.
        /// </summary>
        /// <param name="value">Application time mode</param>
        /// <returns>Client time mode</returns>
        public static TimeModeClientEnum ToClientEnum(this TimeMode value)
        {
            switch (value)
            {
                case TimeMode.Asap:
                    return TimeModeClientEnum.Asap;
                case TimeMode.Advance:
                    return TimeModeClientEnum.Advance;
                case TimeMode.ManualFire:
                    return TimeModeClientEnum.ManualFire;
                default:
                    // Any time mode added to the application enum needs a case here as well.
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }
}

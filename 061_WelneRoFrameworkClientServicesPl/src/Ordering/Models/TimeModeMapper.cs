/*
 * Turns a time mode string into the framework TimeMode, either by an exact display name lookup or
 * by a lenient match that falls back to Asap.
 */
using System;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class TimeModeMapper
    {
        public static Core.Services.Order.Models.TimeMode ToTimeMode(this string timeMode)
        {
            return Enumeration.FromDisplayName<Core.Services.Order.Models.TimeMode>(timeMode);
        }

        public static Core.Services.Order.Models.TimeMode ToFrameworkTimeMode(this string timeMode)
        {
            // Matching ignores case, so "ADVANCE" gives Advance and "manualfire" gives ManualFire.
            // Null, empty or any other text, such as "later", falls through to Asap.
            if (string.Equals(timeMode, "advance", StringComparison.OrdinalIgnoreCase))
            {
                return Core.Services.Order.Models.TimeMode.Advance;
            }

            if (string.Equals(timeMode, "manualFire", StringComparison.OrdinalIgnoreCase))
            {
                return Core.Services.Order.Models.TimeMode.ManualFire;
            }

            return Core.Services.Order.Models.TimeMode.Asap;
        }
    }
}

/*
 * Wraps a framework TimeWanted value in a new platform parameters object of the caller's type T.
 * The source must be non-null.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class TimeWantedParametersMapper
    {
        public static T ToPlatform<T>(this TimeWantedParameters timeWanted) where T : ITimeWantedParameters, new()
        {
            var timeWantedParameters = new T
            {
                TimeWanted = timeWanted.TimeWanted
            };

            return timeWantedParameters;
        }
    }
}

/*
 * Converts an API-side ICustomDate into the framework CustomDate by passing day, month and year to
 * its constructor; a null input throws.
 */
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Core.Services.User.Models;

namespace WelneRo.Framework.Client.Services.Platform
{
    public static class CustomDateMapper
    {
        public static CustomDate ToFramework(this ICustomDate customDate)
        {
            return new CustomDate(customDate.Day, customDate.Month, customDate.Year);
        }
    }
}

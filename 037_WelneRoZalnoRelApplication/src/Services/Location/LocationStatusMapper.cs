/*
 * Converts in both directions between the client library's location status enum and the
 * application's own enum. The mapping is one to one for Open, Closed, ComingSoon and TempClosed.
 */
using System;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public static class LocationStatusMapper
    {
        public static LocationStatusType ToApplicationEnum(this LocationStatus value) {
            switch (value)
            {
                case LocationStatus.Open: return LocationStatusType.Open;
                case LocationStatus.Closed: return LocationStatusType.Closed;
                case LocationStatus.ComingSoon: return LocationStatusType.ComingSoon;
                case LocationStatus.TempClosed: return LocationStatusType.TempClosed;
                // Any other value, such as an undefined number cast to the enum, throws
                // ArgumentOutOfRangeException with the value's text as the parameter name.
                default: throw new ArgumentOutOfRangeException(value.ToString());
            };
        }
        public static LocationStatus ToClientEnum(this LocationStatusType value) => value switch
        {
            LocationStatusType.Open => LocationStatus.Open,
            LocationStatusType.Closed => LocationStatus.Closed,
            LocationStatusType.ComingSoon => LocationStatus.ComingSoon,
            LocationStatusType.TempClosed => LocationStatus.TempClosed,
            _ => throw new ArgumentOutOfRangeException(value.ToString()),
        };
    }
}

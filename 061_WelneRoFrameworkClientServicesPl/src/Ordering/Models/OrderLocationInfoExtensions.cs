/*
 * Turns an order's location into a LocationInfo by passing its ID, name and address to the
 * constructor in that order.
 */
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderLocationInfoExtensions
    {
        public static LocationInfo ToLocationInfo(this OrderLocationInfo location) =>
            new LocationInfo(location.Id, location.Name, location.Address);
    }
}

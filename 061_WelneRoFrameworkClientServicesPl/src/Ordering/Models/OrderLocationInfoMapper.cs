/*
 * Copies a location's id, name and address in both directions between the framework
 * OrderLocationInfo and the IOrderLocationInfo shape.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderLocationInfoMapper
    {
        public static T ToPlatform<T>(this OrderLocationInfo location)
            where T : IOrderLocationInfo, new()
        {
            // A null location yields default(T), which is null for class types and a zero-valued
            // instance for structs.
            if (location is null)
            {
                return default(T);
            }

            var orderLocationInfo = new T
            {
                Id = location.Id,
                Name = location.Name,
                Address = location.Address
            };

            return orderLocationInfo;
        }

        public static OrderLocationInfo ToFramework(this IOrderLocationInfo model)
        {
            // A null platform model maps to null instead of an empty location.
            if (model is null)
            {
                return null;
            }

            var locationInfo =
                new OrderLocationInfo() { Id = model.Id, Name = model.Name, Address = model.Address };
            return locationInfo;
        }
    }
}

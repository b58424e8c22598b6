/*
 * Copies the eight delivery address fields, from building through the default flag, between the
 * IDeliveryAddress shape, the concrete DeliveryAddress class and a platform type chosen by the
 * caller. Two ToPlatform overloads build a new TDeliveryAddress: one takes any IDeliveryAddress
 * and the other takes a DeliveryAddress. ToFramework builds a new DeliveryAddress from the
 * interface shape, and each method returns a newly created object.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class DeliveryAddressMapper
    {
        public static TDeliveryAddress ToPlatform<TDeliveryAddress>(
            this IDeliveryAddress deliveryAddress)
            where TDeliveryAddress : IDeliveryAddress, new()
        {
            // A null source yields default(TDeliveryAddress). That is null when the type is a
            // class and a zero-valued instance when it is a struct.
            if (deliveryAddress is null)
            {
                return default(TDeliveryAddress);
            }

            var model = new TDeliveryAddress
            {
                Building = deliveryAddress.Building,
                StreetAddress = deliveryAddress.StreetAddress,
                City = deliveryAddress.City,
                ZipCode = deliveryAddress.ZipCode,
                Apartment = deliveryAddress.Apartment,
                Floor = deliveryAddress.Floor,
                SpecialInstructions = deliveryAddress.SpecialInstructions,
                IsDefault = deliveryAddress.IsDefault
            };

            return model;
        }

        public static TDeliveryAddress ToPlatform<TDeliveryAddress>(
            this DeliveryAddress deliveryAddress)
            where TDeliveryAddress : IDeliveryAddress, new()
        {
            // This overload does not check for null, so the DeliveryAddress passed in must not be
            // null.
            var model = new TDeliveryAddress
            {
                Building = deliveryAddress.Building,
                StreetAddress = deliveryAddress.StreetAddress,
                City = deliveryAddress.City,
                ZipCode = deliveryAddress.ZipCode,
                Apartment = deliveryAddress.Apartment,
                Floor = deliveryAddress.Floor,
                SpecialInstructions = deliveryAddress.SpecialInstructions,
                IsDefault = deliveryAddress.IsDefault
            };

            return model;
        }

        public static DeliveryAddress ToFramework(this IDeliveryAddress deliveryAddress)
        {
            // A null source maps to null rather than to an empty address.
            if (deliveryAddress is null)
            {
                return null;
            }

            var model = new DeliveryAddress
            {
                Building = deliveryAddress.Building,
                StreetAddress = deliveryAddress.StreetAddress,
                City = deliveryAddress.City,
                ZipCode = deliveryAddress.ZipCode,
                Apartment = deliveryAddress.Apartment,
                Floor = deliveryAddress.Floor,
                SpecialInstructions = deliveryAddress.SpecialInstructions,
                IsDefault = deliveryAddress.IsDefault
            };

            return model;
        }
    }
}

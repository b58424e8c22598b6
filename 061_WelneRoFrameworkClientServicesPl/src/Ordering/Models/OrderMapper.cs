/*
 * Builds a framework RecentOrder from a platform order, copying amounts and identifiers and
 * converting nested parts through the tax, delivery mode, time mode and location mappers. Arrival
 * status and products are applied after construction. The arrival status is set only when its
 * display name is recognised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderMapper
    {
        public static RecentOrder ToDomain(this IOrder order)
        {
            if (order is null)
            {
                return null;
            }

            var model = new RecentOrder
            {
                Id = order.Id,
                OrderNumber = order.OrderNumber,
                Subtotal = order.Subtotal,
                TimePlaced = DateTime.Parse(order.TimePlaced),
                ReadyTime = DateTime.Parse(order.ReadyTime),
                SalesTax = order.SalesTax,
                Taxes = order.Taxes?.Select(TaxValueMapper.ToFramework).ToList() ?? new List<TaxValue>(),
                Discount = order.Discount,
                Total = order.Total,
                DeliveryMode = DeliveryModeMapper.ToFramework(order.DeliveryMode),
                CustomerHandoffCharge = order.CustomerHandoffCharge,
                TimeMode = order.TimeMode.ToFrameworkTimeMode(),
                DeliveryAddress = order.DeliveryAddress,
                Discounts = order.Discounts,
                RestaurantInfo = order.LocationInfo?.ToLocationInfo()
            };

            // An unknown or missing arrival status name leaves ArrivalStatus unset instead of
            // failing.
            if (Enumeration.TryGetFromDisplayName(order.ArrivalStatus, out ArrivalStatus arrivalStatus))
            {
                model.ArrivalStatus = arrivalStatus;
            }

            model.SetProducts(order.Products);

            return model;
        }
    }
}

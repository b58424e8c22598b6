/*
 * Builds a framework Order from a platform cart, and returns null for a null cart. Products,
 * rewards and validation state go to the constructor, and totals and settings are copied. Taxes,
 * fees, delivery info, coupon and location go through their own mappers, and the two optional
 * times are parsed last.
 */
using System;
using System.Linq;
using WelneRo.Framework.Application.Services.Order.Mappers;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CartMapper
    {
        public static Order? ToFramework(this ICart cart)
        {
            if (cart is null)
                return null;

            var rewards = cart.AppliedRewards;
            var cartValidationState = cart.CartValidationState?.ToFramework();

            // Taxes and Fees fall back to empty lists when the cart has none, so the Order never
            // receives null for these two. FetchedAt records the moment of mapping in UTC; it is
            // not a time taken from the cart.
            var order = new Order(cart.Products, rewards, cartValidationState)
            {
                Id = cart.Id,
                Subtotal = cart.Subtotal,
                SalesTax = cart.SalesTax,
                Taxes = cart.Taxes?.Select(TaxValueMapper.ToFramework).ToList() ?? new System.Collections.Generic.List<TaxValue>(),
                Discount = cart.Discount,
                TotalFees = cart.TotalFees,
                Fees = cart.Fees?.Select(x => x.ToFramework()).ToList() ?? new System.Collections.Generic.List<WelneRo.Framework.Ordering.FeeDetails.FeeItem>(),
                Total = cart.Total,
                Tip = cart.Tip,
                IsUpsellEnabled = cart.IsUpsellEnabled,
                WasUpsold = cart.WasUpsold,
                AllowsTip = cart.AllowsTip,
                CustomerHandoffCharge = cart.CustomerHandoffCharge,
                ContactNumber = cart.ContactNumber,
                LeadTimeEstimateMinutes = cart.LeadTimeEstimateMinutes,
                TimeMode = cart.TimeMode.ToFrameworkTimeMode(),
                SpecialInstructions = cart.SpecialInstructions,
                IsSpecialInstructionsConfigured = cart.IsSpecialInstructionsConfigured,
                FetchedAt = DateTime.UtcNow,
                DeliveryInfo = cart.DeliveryInfo.ToFramework(),
                Coupon = cart.Coupon.ToFramework()
            };
            // Location is set through SetLocation after construction, and a missing cart location
            // is passed on as null.
            order.SetLocation(cart.Location?.ToFramework());

            // EarliestReadyTime and TimeWanted are assigned only when DateTimeMapper parses them.
            // An absent or unparseable value leaves the Order's own default in place.
            if (DateTimeMapper.TryGetDateTime(cart.EarliestReadyTime, out var earliestReadyTime))
                order.EarliestReadyTime = earliestReadyTime;

            if (DateTimeMapper.TryGetDateTime(cart.TimeWanted, out var timeWanted))
                order.TimeWanted = timeWanted;

            return order;
        }
    }
}

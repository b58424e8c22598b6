/*
 * Converts a cart from its ICart interface into the concrete Cart platform model. Scalar fields
 * are copied as they are, and each nested object and each item of every nested list goes through
 * its own ToPlatform conversion.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
	public static class CartMapper
	{
		public static Cart ToPlatform(this ICart cart)
		{
			// A null cart yields null. Taxes, AppliedRewards, Discounts and Products are
			// enumerated without a null check, so the source cart must supply non-null lists; each
			// one becomes a new List of converted items. Coupon, Location and DeliveryInfo are
			// single objects, converted with the generic ToPlatform<T>.
			return cart == null
			? default
			: new Cart
			{
				Id = cart.Id,
				TimeWanted = cart.TimeWanted,
				EarliestReadyTime = cart.EarliestReadyTime,
				Subtotal = cart.Subtotal,
				SalesTax = cart.SalesTax,
				Taxes = cart.Taxes.Select(tax => tax.ToPlatform<TaxValue>()).ToList(),
				Discount = cart.Discount,
				Total = cart.Total,
				Tip = cart.Tip,
				Coupon = cart.Coupon.ToPlatform<Coupon>(),
				RestaurantOnline = cart.RestaurantOnline,
				DeliveryMode = cart.DeliveryMode,
				IsUpsellEnabled = cart.IsUpsellEnabled,
				WasUpsold = cart.WasUpsold,
				CustomerHandoffCharge = cart.CustomerHandoffCharge,
				LeadTimeEstimateMinutes = cart.LeadTimeEstimateMinutes,
				TimeMode = cart.TimeMode,
				AppliedRewards = cart.AppliedRewards.Select(reward => reward.ToPlatform<CartReward>()).ToList(),
				ContactNumber = cart.ContactNumber,
				AllowsTip = cart.AllowsTip,
				Discounts = cart.Discounts.Select(discount => discount.ToPlatform<Discount>()).ToList(),
				SpecialInstructions = cart.SpecialInstructions,
				IsSpecialInstructionsConfigured = cart.IsSpecialInstructionsConfigured,
				Products = cart.Products.Select(product => product.ToPlatform<CartProduct>()).ToList(),
				Location = cart.Location.ToPlatform<Location>(),
				DeliveryInfo = cart.DeliveryInfo.ToPlatform<DeliveryInfo>()
			};
		}
	}
}

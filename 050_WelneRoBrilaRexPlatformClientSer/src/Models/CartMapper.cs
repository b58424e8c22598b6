using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Turns a cart seen through the framework's interface back into the platform model: a
    /// platform cart is returned as it is, any other cart is copied field by field through the
    /// platform cart's own interface setters (which convert each part). Null gives null.
    /// </summary>
    public static class CartMapper
    {
        public static Cart ToPlatform(this ICart cart)
        {
            if (cart == null || cart is Cart)
            {
                return (Cart)cart;
            }

            var result = new Cart();
            ICart target = result;

            target.Id = cart.Id;
            target.TimeWanted = cart.TimeWanted;
            target.EarliestReadyTime = cart.EarliestReadyTime;
            target.Subtotal = cart.Subtotal;
            target.SalesTax = cart.SalesTax;
            target.Taxes = cart.Taxes;
            target.Discount = cart.Discount;
            target.TotalFees = cart.TotalFees;
            target.Fees = cart.Fees;
            target.Total = cart.Total;
            target.Tip = cart.Tip;
            target.Coupon = cart.Coupon;
            target.DeliveryMode = cart.DeliveryMode;
            target.IsUpsellEnabled = cart.IsUpsellEnabled;
            target.WasUpsold = cart.WasUpsold;
            target.CustomerHandoffCharge = cart.CustomerHandoffCharge;
            target.LeadTimeEstimateMinutes = cart.LeadTimeEstimateMinutes;
            target.TimeMode = cart.TimeMode;
            target.AppliedRewards = cart.AppliedRewards;
            target.ContactNumber = cart.ContactNumber;
            target.AllowsTip = cart.AllowsTip;
            target.Discounts = cart.Discounts;
            target.SpecialInstructions = cart.SpecialInstructions;
            target.IsSpecialInstructionsConfigured = cart.IsSpecialInstructionsConfigured;
            target.Products = cart.Products;
            target.Location = cart.Location;
            target.DeliveryInfo = cart.DeliveryInfo;

            return result;
        }
    }
}

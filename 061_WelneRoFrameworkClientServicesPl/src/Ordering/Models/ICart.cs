using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    /// <summary>
    /// Cart with its money totals, delivery settings, products and validation state.
    /// CartValidationState is read-only.
    /// </summary>
    public interface ICart
    {
        string Id { get; set; }
        string TimeWanted { get; set; }
        string EarliestReadyTime { get; set; }
        double Subtotal { get; set; }
        double SalesTax { get; set; }
        IList<ITaxValue> Taxes { get; set; }
        double Discount { get; set; }
        /// <summary>
        /// TotalFees is nullable while Fees is a list, so a null total can appear alongside the fee
        /// list.
        /// </summary>
        double? TotalFees { get; set; }
        IList<IFee> Fees { get; set; }
        double Total { get; set; }
        double Tip { get; set; }
        ICoupon Coupon { get; set; }
        bool RestaurantOnline { get; set; } // restaurant is open for business
        /// <summary>
        /// Values are meant to come from the DeliveryMode constants.
        /// </summary>
        string DeliveryMode { get; set; }
        bool IsUpsellEnabled { get; set; }
        /// <summary>
        /// Indicates that some of the upsold products are in the Cart
        /// </summary>
        bool WasUpsold { get; set; }
        double CustomerHandoffCharge { get; set; }
        int LeadTimeEstimateMinutes { get; set; }
        /// <summary>
        /// Values are meant to come from the TimeMode constants.
        /// </summary>
        string TimeMode { get; set; }
        IList<Core.Services.Order.Models.OrderReward> AppliedRewards { get; set; }
        string ContactNumber { get; set; }
        bool AllowsTip { get; set; }
        IList<Core.Services.Order.Models.OrderDiscount> Discounts { get; set; }
        string SpecialInstructions { get; set; }
        /// <summary>
        /// The cart does not have a restriction for inability to configure special instructions
        /// </summary>
        bool IsSpecialInstructionsConfigured { get; set; }
        IList<Core.Services.Order.Models.OrderProduct> Products { get; set; }
        Locations.ILocation Location { get; set; }
        IDeliveryInfo DeliveryInfo { get; set; }
        ICartValidationState CartValidationState { get; }
    }
}

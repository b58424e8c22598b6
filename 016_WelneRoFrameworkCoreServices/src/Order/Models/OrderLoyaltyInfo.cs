/*
 * Loyalty data for an order; the estimated points stay null when no estimate is known.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderLoyaltyInfo
    {
        public double? EstimatedLoyaltyPointsEarned { get; set; }
        public bool IsLoyaltyAvailable { get; set; }
    }
}

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// Loyalty details shown for an order.
    /// </summary>
    public class OrderLoyaltyInfo
    {
        /// <summary>
        /// ZalnoRel supports the loyalty program
        /// </summary>
        public bool IsLoyaltyAvailable { get; set; }

        /// <summary>
        /// Estimated loyalty points customer will earn
        /// </summary>
        public double? EstimatedLoyaltyPointsEarned { get; set; }
    }
}

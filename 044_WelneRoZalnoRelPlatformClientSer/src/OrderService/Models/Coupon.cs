namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The coupon object in cart. It has the same schema as the base coupon
    /// object plus some additional optional fields.
    /// </summary>
    public class Coupon
    {
        /// <summary>
        /// Initializes a new instance of the Coupon class.
        /// </summary>
        public Coupon()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the Coupon class.
        /// </summary>
        /// <param name="couponCode">Gets or sets the coupon code. This is the
        /// card number of the product, entered in card generation in bulk in
        /// product management. Each card has a unique card number.
        /// </param>
        public Coupon(string couponCode, double discount = default(double), string description = default(string))
        {
            // couponCode is required by position but is not checked for null here. No Validate
            // method exists on this class.
            Discount = discount;
            Description = description;
            CouponCode = couponCode;
        }
    
        /// <summary>
        /// Gets or sets the amount of discount for CardId. May be a value
        /// in-between 0 and 1, in which case it is a percentage.
        /// </summary>
        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }
    
        /// <summary>
        /// Gets or sets the description of the coutpon. It may apply in case
        /// that it is a coupon. Loyalty & Rewards may not be shown as we are to
        /// use getCartLoyaltyInfo for showing rewards and their respective
        /// descriptions.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    
        /// <summary>
        /// Gets or sets the coupon code. This is the card number of the
        /// product, entered in card generation in bulk in product management.
        /// Each card has a unique card number.
        /// </summary>
        [JsonProperty(PropertyName = "couponCode")]
        public string CouponCode { get; set; }
    }
}

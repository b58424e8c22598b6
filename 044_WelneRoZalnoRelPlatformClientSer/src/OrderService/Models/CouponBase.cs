namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using Microsoft.Rest;

    /// <summary>
    /// Represents a coupon to be applied to an order
    /// </summary>
    public class CouponBase
    {
        /// <summary>
        /// Initializes a new instance of the CouponBase class.
        /// </summary>
        public CouponBase()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CouponBase class.
        /// </summary>
        /// <param name="couponCode">Gets or sets the coupon code. This is the
        /// card number of the product, entered in card generation in bulk in
        /// product management. Each card has a unique card number.
        /// </param>
        public CouponBase(string couponCode)
        {
            CouponCode = couponCode;
        }
    
        /// <summary>
        /// Gets or sets the coupon code. This is the card number of the
        /// product, entered in card generation in bulk in product management.
        /// Each card has a unique card number.
        /// </summary>
        [JsonProperty(PropertyName = "couponCode")]
        public string CouponCode { get; set; }
    
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The only check made. An empty string passes, and only null is rejected before
            // sending.
            if (CouponCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CouponCode");
            }
        }
    }
}

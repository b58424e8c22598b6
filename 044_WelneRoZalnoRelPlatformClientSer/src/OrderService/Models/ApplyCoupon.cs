namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The object with coupon code to be applied on the cart.
    /// </summary>
    public class ApplyCoupon
    {
        /// <summary>
        /// Initializes a new instance of the ApplyCoupon class.
        /// </summary>
        public ApplyCoupon()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the ApplyCoupon class.
        /// </summary>
        /// <param name="couponCode">The Coupon code that should be applied. If
        /// the coupon code is null of empty, the remove coupon will be
        /// triggered and a cart without a coupon will be returned as a
        /// response.</param>
        public ApplyCoupon(string couponCode)
        {
            // No check is made here, so a null or empty code passes through unchanged. The service
            // then removes the coupon rather than rejecting the request.
            CouponCode = couponCode;
        }
    
        /// <summary>
        /// Gets or sets the Coupon code that should be applied. If the coupon
        /// code is null of empty, the remove coupon will be triggered and a
        /// cart without a coupon will be returned as a response.
        /// </summary>
        [JsonProperty(PropertyName = "couponCode")]
        public string CouponCode { get; set; }
    
    }
}

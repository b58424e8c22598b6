using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A coupon code value.
    /// </summary>
    public class Coupon : ICoupon
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Coupon" /> class.
        /// </summary>
        public Coupon()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Coupon" /> class.
        /// </summary>
        /// <param name="couponCode">The code of the coupon.</param>
        /// <param name="discount">The amount the coupon discounts the purchase, either by a percent or a dollar amount.</param>
        /// <param name="description">Details about when the coupon can be used and other information about the coupon.</param>
        public Coupon(string couponCode, double discount = 0.0, string description = null)
        {
            // The coupon code is required by this constructor; discount and description are
            // optional. Discount carries either a percent or a money amount, and nothing in the
            // type says which.
            CouponCode = couponCode;
            Discount = discount;
            Description = description;
        }

        ///<summary>
        /// The coupon code.
        /// </summary>
        [JsonProperty("couponCode")]
        public string CouponCode { get; set; }

        ///<summary>
        /// The discount the coupon code would apply.
        /// </summary>
        [JsonProperty("discount")]
        public double Discount { get; set; }

        ///<summary>
        /// Description of the coupon code.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }
    }
}

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Coupon applied to an order. Only the code is required.
    /// </summary>
    public class Coupon : ICoupon
    {
        /// <summary>
        /// Initializes a new instance of the Coupon class.
        /// </summary>
        public Coupon() { }

        /// <summary>
        /// Initializes a new instance of the Coupon class.
        /// </summary>
        public Coupon(string couponCode, double discount = default(double), string description = default(string))
        {
            // Discount defaults to 0 when not given. It is the amount the coupon took off.
            CouponCode = couponCode;
            Discount = discount;
            Description = description;
        }

        /// <summary>
        /// Gets or sets the coupon code to be applied to the order.
        /// </summary>
        [JsonProperty(PropertyName = "couponCode")]
        public string CouponCode { get; set; }

        /// <summary>
        /// Gets the amount this coupon discounted.
        /// </summary>
        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }

        /// <summary>
        /// Gets the description of the coupon.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (CouponCode == null)
            {
                // The check is for null only, so an empty code passes validation.
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "CouponCode");
            }
        }
    }
}

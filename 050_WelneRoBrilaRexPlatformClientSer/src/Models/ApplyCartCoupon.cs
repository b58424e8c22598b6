using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request object used for applying coupon code(s).
    /// </summary>
    public class ApplyCartCoupon : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IApplyCartCoupon
    {
        /// <summary>
        /// Initializes a new instance of the ApplyCartCoupon class.
        /// </summary>
        public ApplyCartCoupon()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ApplyCartCoupon class.
        /// </summary>
        public ApplyCartCoupon(string code)
        {
            // No check happens here; a null code is only rejected when Validate is called.
            Code = code;
        }

        /// <summary>
        /// Gets or sets coupon code. For mobile use only.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected; an empty or whitespace code passes validation.
            if (Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
        }
    }
}

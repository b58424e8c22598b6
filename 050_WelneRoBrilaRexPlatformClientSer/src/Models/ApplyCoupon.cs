using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request object used for applying a coupon code.
    /// </summary>
    public class ApplyCoupon : WelneRo.Framework.Client.Services.Platform.Rewards.Models.IApplyCoupon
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
        public ApplyCoupon(string code)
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
            // Only null is rejected; an empty or whitespace code passes validation and is sent as
            // given.
            if (Code == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Code");
            }
        }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Profile update body. Fields are nullable, so callers can leave out values they don't set.
    /// </summary>
    public class UpdateUserProfile
    {
        public UpdateUserProfile()
        {

        }

        public UpdateUserProfile(string firstName = default(string), string lastName = default(string), string phone = default(string), DateTime? dateOfBirth = default(DateTime?), bool? acceptTermsAndConditions = default(bool?))
        {
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            DateOfBirth = dateOfBirth;
            AcceptTermsAndConditions = acceptTermsAndConditions;
        }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool? AcceptTermsAndConditions { get; set; }

        /// <summary>
        /// Not called here; callers must invoke it before sending.
        /// </summary>
        public virtual void Validate()
        {
            // A null phone is allowed; only a present value is checked.
            if (Phone != null)
            {
                // Requires exactly ten ASCII digits, e.g. 5551234567. Separators, a leading +1 or
                // eleven digits fail.
                if (!Regex.IsMatch(Phone, "^\\d{10}$"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "Phone", "^\\d{10}$");
                }
            }
        }
    }
}

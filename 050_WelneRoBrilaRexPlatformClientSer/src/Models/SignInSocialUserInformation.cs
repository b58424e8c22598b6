/*
 * Holds the personal details sent to finish a social sign-in, written to JSON under the camelCase
 * keys in each JsonProperty attribute. The empty constructor lets the deserializer build the
 * object before setting properties. The other constructor takes every field as an optional
 * argument, so omitted strings stay null.
 */
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Personal details completing a social sign-in.
    /// </summary>
    public class SignInSocialUserInformation
    {
        /// <summary>
        /// Initializes a new instance of the SignInSocialUserInformation class.
        /// </summary>
        public SignInSocialUserInformation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SignInSocialUserInformation class.
        /// </summary>
        public SignInSocialUserInformation(string firstName = default(string), string lastName = default(string), string phone = default(string), System.DateTime? dateOfBirth = default(System.DateTime?), bool? acceptTermsAndConditions = default(bool?))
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

        /// <summary>
        /// Nullable, so an omitted date stays null rather than becoming DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Nullable bool, so "no answer" (null) stays distinct from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool? AcceptTermsAndConditions { get; set; }
    }
}

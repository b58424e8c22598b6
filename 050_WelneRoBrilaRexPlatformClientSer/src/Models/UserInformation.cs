using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Personal details given at sign-up.
    /// </summary>
    public class UserInformation
    {
        /// <summary>
        /// Initializes a new instance of the UserInformation class.
        /// </summary>
        public UserInformation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UserInformation class.
        /// </summary>
        public UserInformation(string firstName = default(string), string lastName = default(string), string phone = default(string), bool acceptTermsAndConditions = default(bool), System.DateTime? dateOfBirth = default(System.DateTime?))
        {
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            AcceptTermsAndConditions = acceptTermsAndConditions;
            DateOfBirth = dateOfBirth;
        }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool AcceptTermsAndConditions { get; set; }

        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }
    }
}

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Request body for updating a user profile; all fields are optional.
    /// </summary>
    public class UpdateUserProfile
    {
        /// <summary>
        /// Parameterless constructor used when deserializing from JSON.
        /// </summary>
        public UpdateUserProfile()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateUserProfile"/> class.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="phone">The phone.</param>
        /// <param name="dateOfBirth">The date of birth.</param>
        /// <param name="acceptTermsAndConditions">if set to <c>true</c> [accept terms and conditions].</param>
        public UpdateUserProfile(string firstName = default(string), 
                                  string lastName = default(string), 
                                  string phone = default(string), 
                                  DateTime? dateOfBirth = default(System.DateTime?), 
                                  bool? acceptTermsAndConditions = default(bool?))
        {
            // Unspecified strings stay null, which is kept apart from an empty string.
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            // DateOfBirth is a nullable DateTime here, whereas UserProfile holds the birth date as
            // CustomDate under the name birthDate.
            DateOfBirth = dateOfBirth;
            // Nullable, unlike the non-nullable flag on UserProfile, so leaving it out sends null
            // rather than false.
            AcceptTermsAndConditions = acceptTermsAndConditions;
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the birth date.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [accept terms and conditions].
        /// </summary>
        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool? AcceptTermsAndConditions { get; set; }
    }
}

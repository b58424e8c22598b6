using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Profile data returned for a user.
    /// </summary>
    public class UserProfile
    {
        /// <summary>
        /// Needed so the deserializer can create the instance before filling it.
        /// </summary>
        public UserProfile()
        {
        }

        /// <summary>
        /// Boolean parameters default to false, so an omitted flag always reads as false.
        /// </summary>
        public UserProfile(long id = default(long), 
                           string email = default(string), 
                           string firstName = default(string), 
                           string lastName = default(string), 
                           string phone = default(string), 
                           CustomDate birthDate = default(CustomDate), 
                           IList<DietaryRestrictions> dietaryRestrictions = default(IList<DietaryRestrictions>), 
                           bool acceptTermsAndConditions = false, 
                           bool canMigrate = false, 
                           bool emailVerified = false, 
                           bool canResetPassword = false, 
                           string userAsQrCode = default(string), 
                           MessagePreferences messagePreferences = default(MessagePreferences))
        {
            // Id defaults to 0 when not supplied.
            Id = id;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            // BirthDate uses CustomDate and the JSON name birthDate, unlike the dateOfBirth field
            // on UpdateUserProfile.
            BirthDate = birthDate;
            // The list reference is stored as given; it may be null when omitted.
            DietaryRestrictions = dietaryRestrictions;
            // These four flags are non-nullable, so a missing JSON value reads as false, never
            // null.
            AcceptTermsAndConditions = acceptTermsAndConditions;
            CanMigrate = canMigrate;
            EmailVerified = emailVerified;
            CanResetPassword = canResetPassword;
            UserAsQrCode = userAsQrCode;
            // MessagePreferences stays null when not provided.
            MessagePreferences = messagePreferences;
        }

        ///<summary>
        /// Gets or sets the identifier.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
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
        [JsonProperty(PropertyName = "birthDate")]
        public CustomDate BirthDate { get; set; }

        /// <summary>
        /// Gets or sets the diet restrictions.
        /// </summary>
        [JsonProperty(PropertyName = "dietaryRestrictions")]
        public IList<DietaryRestrictions> DietaryRestrictions { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether to accept terms and conditions.
        /// </summary>
        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool AcceptTermsAndConditions { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance can be migrated.
        /// </summary>
        [JsonProperty(PropertyName = "canMigrate")]
        public bool CanMigrate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is email verified.
        /// </summary>
        [JsonProperty(PropertyName = "emailVerified")]
        public bool EmailVerified { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance can reset password.
        /// </summary>
        [JsonProperty(PropertyName = "canResetPassword")]
        public bool CanResetPassword { get; set; }
        /// <summary>
        /// Gets or sets the user as qr code.
        /// </summary>
        [JsonProperty(PropertyName = "userAsQrCode")]
        public string UserAsQrCode { get; set; }

        /// <summary>
        /// Gets or sets the message preferences on the user's profile.
        /// </summary>
        [JsonProperty(PropertyName = "messagePreferences")]
        public MessagePreferences MessagePreferences { get; set; }
    }
}

/*
 * Maps the user object inside AuthenticationResult from JSON with Newtonsoft.Json and adapts it to
 * IUserProfile through explicit interface members. Birth date reaches the interface as the same
 * CustomDate instance, while notification preferences and referral are produced by this class
 * rather than read from JSON.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models {
    public class UserProfile : IUserProfile {
        ICustomDate IUserProfile.DateOfBirth => BirthDate;
        /// <summary>
        /// Always null, so code reading IUserProfile must handle a missing NotificationPreferences.
        /// </summary>
        INotificationPreferences IUserProfile.NotificationPreferences => null;
        /// <summary>
        /// Builds a new Referral on every read, with empty Code and Url, so two reads never return
        /// the same object.
        /// </summary>
        IReferral IUserProfile.Referral => new Referral();

        /// <summary>
        /// No constructor or setter assigns this or the next three members, so UserAsQrCode and
        /// AppleUserId read as empty strings and EmailVerified and CanResetPassword as false.
        /// </summary>
        public string UserAsQrCode { get; } = String.Empty;

        public bool EmailVerified { get; }

        public bool CanResetPassword { get; }

        public string AppleUserId { get; } = String.Empty;

        /// <summary>
        /// Initializes a new instance of the UserProfile class.
        /// </summary>
        public UserProfile() { }

        /// <summary>
        /// Initializes a new instance of the UserProfile class.
        /// </summary>
        public UserProfile(long id = default(long), string email = default(string), string firstName = default(string), string lastName = default(string), string phone = default(string), CustomDate birthDate = default(CustomDate), bool acceptTermsAndConditions = default(bool), bool canMigrate = default(bool)) {
            Id = id;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            BirthDate = birthDate;
            AcceptTermsAndConditions = acceptTermsAndConditions;
            CanMigrate = canMigrate;
        }

        /// <summary>
        /// Id is a long and stays 0 when the default constructor is used and the JSON has no id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "birthDate")]
        public CustomDate BirthDate { get; set; }

        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool AcceptTermsAndConditions { get; set; }

        [JsonProperty(PropertyName = "canMigrate")]
        public bool CanMigrate { get; set; }
    }
}

/*
 * Holds the social sign-in request that SignInSocial in UsersServiceAPIExtensions sends,
 * serialized by Newtonsoft.Json under camelCase keys. It combines the provider identity (provider,
 * user id and access token), optional profile and consent fields, and the device and notification
 * fields also found in SignInParameters. The consent and notification flags are nullable here, so
 * a request can leave them unset, while SignInSocialCommonParameters later requires explicit
 * values for them.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models {
    public class SignInSocialParameters {
        /// <summary>
        /// Initializes a new instance of the SignInSocialParameters class.
        /// </summary>
        public SignInSocialParameters() { }

        /// <summary>
        /// Initializes a new instance of the SignInSocialParameters class.
        /// </summary>
        public SignInSocialParameters(SocialAuthenticationProviders provider, string userId, string accessToken, string firstName = default(string), string lastName = default(string), string email = default(string), string phone = default(string), System.DateTime? dateOfBirth = default(System.DateTime?), bool? acceptTermsAndConditions = default(bool?), bool? emailNotificationEnabled = default(bool?), bool? pushNotificationEnabled = default(bool?), bool? sendComplianceTextMessage = default(bool?), bool updateProfile = default(bool), string deviceId = default(string), string googleNotificationToken = default(string), string appleNotificationToken = default(string)) {
            // Only provider, user id and access token are required; every other argument is
            // optional, with profile and device fields defaulting to null and UpdateProfile to
            // false.
            Provider = provider;
            UserId = userId;
            AccessToken = accessToken;
            FirstName = firstName;
            LastName = lastName;
            Email = email;
            Phone = phone;
            DateOfBirth = dateOfBirth;
            // These four flags copy nullable bools, so null, true and false stay distinct instead
            // of null collapsing to false.
            AcceptTermsAndConditions = acceptTermsAndConditions;
            EmailNotificationEnabled = emailNotificationEnabled;
            PushNotificationEnabled = pushNotificationEnabled;
            SendComplianceTextMessage = sendComplianceTextMessage;
            // UpdateProfile is a plain bool, so leaving it out of the call sets it to false.
            UpdateProfile = updateProfile;
            DeviceId = deviceId;
            GoogleNotificationToken = googleNotificationToken;
            AppleNotificationToken = appleNotificationToken;
        }

        [JsonProperty(PropertyName = "provider")]
        public SocialAuthenticationProviders Provider { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }

        [JsonProperty(PropertyName = "accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool? AcceptTermsAndConditions { get; set; }

        [JsonProperty(PropertyName = "emailNotificationEnabled")]
        public bool? EmailNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "pushNotificationEnabled")]
        public bool? PushNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "sendComplianceTextMessage")]
        public bool? SendComplianceTextMessage { get; set; }

        /// <summary>
        /// Unlike the flags above it has no null state; an unset value reads as false.
        /// </summary>
        [JsonProperty(PropertyName = "updateProfile")]
        public bool UpdateProfile { get; set; }

        /// <summary>
        /// The device id and notification tokens mirror the same fields in SignInParameters and
        /// default to null.
        /// </summary>
        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "googleNotificationToken")]
        public string GoogleNotificationToken { get; set; }

        [JsonProperty(PropertyName = "appleNotificationToken")]
        public string AppleNotificationToken { get; set; }
    }
}

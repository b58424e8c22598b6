/*
 * Holds the body that CompleteSignIn and CompleteSignInSocial in UsersServiceAPIExtensions send to
 * finish a social sign-in, serialized by Newtonsoft.Json under camelCase keys. Unlike
 * SignInSocialParameters, its consent and notification flags are plain bools, so each request
 * carries an explicit true or false for every one of them.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models {
    public class SignInSocialCommonParameters {
        /// <summary>
        /// Initializes a new instance of the SignInSocialCommonParameters class.
        /// </summary>
        public SignInSocialCommonParameters() { }

        /// <summary>
        /// Initializes a new instance of the SignInSocialCommonParameters class.
        /// </summary>
        public SignInSocialCommonParameters(string firstName, string lastName, string phone, bool acceptTermsAndConditions, bool emailNotificationEnabled, bool pushNotificationEnabled, bool sendComplianceTextMessage, string email = default(string), System.DateTime? dateOfBirth = default(System.DateTime?)) {
            // Names, phone and the four flags are required constructor arguments, while email and
            // date of birth are optional and default to null.
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            DateOfBirth = dateOfBirth;
            AcceptTermsAndConditions = acceptTermsAndConditions;
            EmailNotificationEnabled = emailNotificationEnabled;
            PushNotificationEnabled = pushNotificationEnabled;
            SendComplianceTextMessage = sendComplianceTextMessage;
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// A DateTime here, whereas UserProfile exposes the stored birth date as a CustomDate with
        /// separate day, month and year parts.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value reads as false and cannot be told apart from a
        /// deliberate false.
        /// </summary>
        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool AcceptTermsAndConditions { get; set; }

        [JsonProperty(PropertyName = "emailNotificationEnabled")]
        public bool EmailNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "pushNotificationEnabled")]
        public bool PushNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "sendComplianceTextMessage")]
        public bool SendComplianceTextMessage { get; set; }
    }
}

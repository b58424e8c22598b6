/*
 * Carries the user fields that a social sign-in still needs, serialized by Newtonsoft.Json under
 * camelCase keys, and serves as the typed Data payload of
 * CompleteSignInUserInformationErrorResponseExtended.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models {
    public class CompleteSignInUserInformation {
        /// <summary>
        /// Initializes a new instance of the CompleteSignInUserInformation class.
        /// </summary>
        public CompleteSignInUserInformation() { }

        /// <summary>
        /// Initializes a new instance of the CompleteSignInUserInformation class.
        /// </summary>
        public CompleteSignInUserInformation(string socialSignInAccessToken = default(string), string email = default(string), string firstName = default(string), string lastName = default(string), string phone = default(string), System.DateTime? dateOfBirth = default(System.DateTime?), bool? acceptTermsAndConditions = default(bool?)) {
            // Every argument is optional and defaults to null, so any subset of the fields can be
            // set.
            SocialSignInAccessToken = socialSignInAccessToken;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            DateOfBirth = dateOfBirth;
            AcceptTermsAndConditions = acceptTermsAndConditions;
        }

        [JsonProperty(PropertyName = "socialSignInAccessToken")]
        public string SocialSignInAccessToken { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Nullable DateTime, so null stands for a birth date that was not supplied.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Nullable, so it has three states (null when not given, otherwise true or false), unlike
        /// the plain bool in SignInSocialCommonParameters where an unset value reads as false.
        /// </summary>
        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool? AcceptTermsAndConditions { get; set; }

    }
}

/*
 * Read model for a user's profile as the service returns it, mapped by Newtonsoft.Json from
 * camel-case JSON names onto the properties. It nests a MessagePreferences object and a list of
 * dietary restriction strings. Unlike UpdateUserProfile, the boolean flags here are non-nullable,
 * so a field absent from the JSON leaves false.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;

namespace WelneRo.Mitenex.Platform.Client.Services.ProfilesService.Models
{
    public class UserProfile
    {
        public UserProfile()
        {
        }

        /// <summary>
        /// Every parameter has a default, so callers can set any subset by name. Reference fields
        /// such as dietaryRestrictions and messagePreferences default to null, not to empty
        /// objects.
        /// </summary>
        public UserProfile(long id = default(long), string email = default(string), string firstName = default(string), string lastName = default(string), string phone = default(string), DateTime? dateOfBirth = default(DateTime?), IList<string> dietaryRestrictions = default(IList<string>), bool acceptTermsAndConditions = default(bool), bool canMigrate = default(bool), bool emailVerified = default(bool), bool canResetPassword = default(bool), string userAsQrCode = default(string), MessagePreferences messagePreferences = default(MessagePreferences))
        {
            Id = id;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            DateOfBirth = dateOfBirth;
            // The list reference is stored as it was passed, so later changes to the caller's list
            // also appear on this profile.
            DietaryRestrictions = dietaryRestrictions;
            AcceptTermsAndConditions = acceptTermsAndConditions;
            CanMigrate = canMigrate;
            EmailVerified = emailVerified;
            CanResetPassword = canResetPassword;
            UserAsQrCode = userAsQrCode;
            MessagePreferences = messagePreferences;
        }

        /// <summary>
        /// Id is a non-nullable long, so a response without an id leaves 0 rather than null.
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

        /// <summary>
        /// Nullable, so a missing date of birth stays null instead of becoming DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "dietaryRestrictions")]
        public IList<string> DietaryRestrictions { get; set; }

        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool AcceptTermsAndConditions { get; set; }

        [JsonProperty(PropertyName = "canMigrate")]
        public bool CanMigrate { get; set; }

        [JsonProperty(PropertyName = "emailVerified")]
        public bool EmailVerified { get; set; }

        [JsonProperty(PropertyName = "canResetPassword")]
        public bool CanResetPassword { get; set; }

        /// <summary>
        /// Kept as the string received; this class neither parses nor renders it.
        /// </summary>
        [JsonProperty(PropertyName = "userAsQrCode")]
        public string UserAsQrCode { get; set; }

        [JsonProperty(PropertyName = "messagePreferences")]
        public MessagePreferences MessagePreferences { get; set; }
    }
}

using Newtonsoft.Json;
using System;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request body for sign-up. Each property is written under the JSON name in its JsonProperty
    /// attribute, so renaming a C# property does not change the wire format.
    /// </summary>
    public class SignUpParameters
    {
        /// <summary>
        /// Initializes a new instance of the SignUpParameters class.
        /// </summary>
        public SignUpParameters() { }

        /// <summary>
        /// Initializes a new instance of the SignUpParameters class.
        /// </summary>
        public SignUpParameters(string email, string password, string firstName, string lastName, string phone, bool emailNotificationEnabled, bool sendComplianceTextMessage, bool acceptTermsAndConditions, DateTime? dateOfBirth = default(DateTime?), bool? pushNotificationEnabled = default(bool?), string deviceId = default(string), string googleNotificationToken = default(string), string appleNotificationToken = default(string))
        {
            Email = email;
            Password = password;
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            DateOfBirth = dateOfBirth;
            EmailNotificationEnabled = emailNotificationEnabled;
            PushNotificationEnabled = pushNotificationEnabled;
            SendComplianceTextMessage = sendComplianceTextMessage;
            AcceptTermsAndConditions = acceptTermsAndConditions;
            DeviceId = deviceId;
            GoogleNotificationToken = googleNotificationToken;
            AppleNotificationToken = appleNotificationToken;
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Null means no birth date was given; this is the only optional date field.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "emailNotificationEnabled")]
        public bool EmailNotificationEnabled { get; set; }

        /// <summary>
        /// Nullable, unlike the email and compliance flags, so the request can leave the push
        /// choice unset when no device token is sent.
        /// </summary>
        [JsonProperty(PropertyName = "pushNotificationEnabled")]
        public bool? PushNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "sendComplianceTextMessage")]
        public bool SendComplianceTextMessage { get; set; }

        /// <summary>
        /// A plain bool, so an unset value goes out as false rather than being left out.
        /// </summary>
        [JsonProperty(PropertyName = "acceptTermsAndConditions")]
        public bool AcceptTermsAndConditions { get; set; }

        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "googleNotificationToken")]
        public string GoogleNotificationToken { get; set; }

        [JsonProperty(PropertyName = "appleNotificationToken")]
        public string AppleNotificationToken { get; set; }
    }
}

/*
 * Plain data holder for the profile details and consent flags that CompleteSocialSignUpAsync
 * copies field by field into the platform's common social sign-in parameters.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class SocialSignInParameters
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public bool AcceptTermsAndConditions { get; set; }
        public bool EmailNotificationEnabled { get; set; }
        public bool PushNotificationEnabled { get; set; }
        public bool SendComplianceTextMessage { get; set; }
    }
}

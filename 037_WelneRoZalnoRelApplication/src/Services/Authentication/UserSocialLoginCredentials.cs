/*
 * Carries a social sign-in token together with optional profile data. UserId, AccessToken and
 * Provider are fixed by the constructor, while callers fill in the profile properties afterwards
 * through public setters.
 */
using System;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class UserSocialLoginCredentials : UserClaimsBase
    {
        public UserSocialLoginCredentials(string userId,
                                          string accessToken,
                                          SocialAuthenticationProviders provider) 
        {
            UserId = userId;
            AccessToken = accessToken;
            Provider = provider;
        }

        public string UserId { get; private set; }
        public string AccessToken { get; private set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Nullable flags keep "not supplied" (null) apart from an explicit false.
        /// </summary>
        public bool? AcceptTermsAndConditions { get; set; }
        public bool? SmsNotificationsEnabled { get; set; }
        public bool? EmailNotificationsEnabled { get; set; }
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Stays false until a caller sets it.
        /// </summary>
        public bool UpdateProfile { get; set; }

        public SocialAuthenticationProviders Provider { get; private set; }
    }
}

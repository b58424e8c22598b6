/*
 * Extension method that turns Facebook sign-in credentials into the platform's social sign-in
 * request. Compared with the Apple mapper, it sends no Email and adds UpdateProfile and
 * notification preferences.
 */
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class SignInFacebookMapper
    {
        /// <summary>
        /// Builds the social sign-in body for Facebook from the credentials, their additional
        /// parameters and the device fields; the invite code is read from the additional info.
        /// </summary>
        public static P.SignInSocialParameters MapSignInFacebookParameters<TFacebookAdditionalParameters>(
            this SignInFacebookCredentials<TFacebookAdditionalParameters> facebookSignInCredentials)
            where TFacebookAdditionalParameters : FacebookAdditionalParametersBase
        {
            // AdditionalParameters is read directly for UpdateProfile and GetInviteCode, so it
            // must be set. UserInfo and NotificationPreferencesInfo may be null, which leaves
            // their request fields null.
            var additionalParameters = facebookSignInCredentials.AdditionalParameters;
            return new P.SignInSocialParameters
            {
                Provider = P.SocialAuthenticationProviders.Facebook,
                UserId = facebookSignInCredentials.UserId,
                AccessToken = facebookSignInCredentials.AccessToken,
                UpdateProfile = additionalParameters.UpdateProfile,
                UserInformation = additionalParameters.UserInfo?.ToPlatform(),
                NotificationPreferences = additionalParameters.NotificationPreferencesInfo?.MapNotificationPreferences(),
                DeviceInformation = facebookSignInCredentials.MapDeviceInformation(),
                InviteCode = additionalParameters.GetInviteCode()
            };
        }
    }
}

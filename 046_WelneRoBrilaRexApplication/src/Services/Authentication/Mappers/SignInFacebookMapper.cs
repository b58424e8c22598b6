/*
 * Turns Facebook sign-in credentials into the platform's social sign-in request, through one
 * extension method that the sign-in flow calls on the credentials.
 */
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class SignInFacebookMapper
    {
        /// <summary>
        /// Builds the social sign-in body for Facebook from the credentials, their additional
        /// parameters and the device fields.
        /// </summary>
        public static SignInSocialParameters MapSignInFacebookParameters<TFacebookAdditionalParameters>(
            this SignInFacebookCredentials<TFacebookAdditionalParameters> facebookSignInCredentials)
            where TFacebookAdditionalParameters : FacebookAdditionalParametersBase
        {
            var additionalParameters = facebookSignInCredentials.AdditionalParameters;
            // AdditionalParameters must not be null, because UpdateProfile is read from it
            // directly. A missing UserInfo or NotificationPreferencesInfo only leaves that field
            // null. Provider is always Facebook, whatever the credentials' type argument is.
            return new SignInSocialParameters
            {
                Provider = SocialAuthenticationProviders.Facebook,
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

using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class SignInAppleMapper
    {
        /// <summary>
        /// Builds the social sign-in body for Apple from the credentials (the user's name comes with
        /// them) and the device fields.
        /// </summary>
        public static SignInSocialParameters MapSignInAppleParameters<TAppleAdditionalParameters>(
            this SignInAppleCredentials<TAppleAdditionalParameters> appleSignInCredentials)
            where TAppleAdditionalParameters : AppleAdditionalParametersBase
        {
            return new SignInSocialParameters
            {
                Provider = SocialAuthenticationProviders.Apple,
                UserId = appleSignInCredentials.UserId,
                AccessToken = appleSignInCredentials.AccessToken,
                UserInformation = appleSignInCredentials.UserInfo?.ToPlatform(),
                DeviceInformation = appleSignInCredentials.MapDeviceInformation()
            };
        }
    }
}

using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class SignInAppleMapper
    {
        /// <summary>
        /// Builds the social sign-in body for Apple from the credentials (Apple hands over the
        /// email and name) and the device fields.
        /// </summary>
        public static P.SignInSocialParameters MapSignInAppleParameters<TAppleAdditionalParameters>(
            this SignInAppleCredentials<TAppleAdditionalParameters> appleSignInCredentials)
            where TAppleAdditionalParameters : AppleAdditionalParametersBase
        {
            return new P.SignInSocialParameters
            {
                Provider = P.SocialAuthenticationProviders.Apple,
                UserId = appleSignInCredentials.UserId,
                AccessToken = appleSignInCredentials.AccessToken,
                Email = appleSignInCredentials.Email,
                UserInformation = appleSignInCredentials.UserInfo?.ToPlatform(),
                DeviceInformation = appleSignInCredentials.MapDeviceInformation()
            };
        }
    }
}

/*
 * Builds Platform SignInParameters from framework sign-in credentials: email and password are
 * copied, and the device id plus the Google and Apple notification tokens are wrapped in a new
 * DeviceInformation.
 */
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class SignInCredentialsMapper
    {
        public static P.SignInParameters MapSignInParameters(
            this SignInCredentialsBase signInCredentials)
        {
            return new P.SignInParameters(
                signInCredentials.Email,
                signInCredentials.Password,
                new P.DeviceInformation(
                    signInCredentials.DeviceId,
                    signInCredentials.GoogleNotificationToken,
                    signInCredentials.AppleNotificationToken));
        }
    }
}

/*
 * Builds platform SignInParameters from sign-in credentials: email and password are copied, and
 * device details come from DeviceInformationMapper, which applies because the credentials are
 * usable as UserClaimsBase.
 */
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class SignInCredentialsMapper
    {
        public static SignInParameters MapSignInParameters(this SignInCredentialsBase signInCredentials)
        {
            return new SignInParameters(signInCredentials.Email,
                signInCredentials.Password, 
                signInCredentials.MapDeviceInformation());
        }
    }
}

/*
 * Converts framework SocialSignInParameters to the Platform common social sign-in model: the
 * invite code is copied, while user details and notification preferences go through their own
 * mappers.
 */
using WelneRo.Framework.Core.Services.Authentication;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    using MM = WelneRo.Mitenex.Application.Services.Authentication.Mappers;

    public static class SocialSignInParametersMapper
    {
        public static P.SignInSocialCommonParameters ToPlatform(this SocialSignInParameters socialSignInParameters)
        {
            return new P.SignInSocialCommonParameters(
                socialSignInParameters.InviteCode,
                MM.SocialSignInUserInfoMapper.ToPlatform(socialSignInParameters.User),
                MM.NotificationPreferencesMapper.MapNotificationPreferences(socialSignInParameters.NotificationPreferences));
        }
    }
}

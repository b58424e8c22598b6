/*
 * Converts framework social sign-up parameters into the platform SignUpCommonParameters by mapping
 * the user through ToCommonSignUpPlatform and the preferences through MapNotificationPreferences,
 * and by passing the invite code unchanged.
 */
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class SocialSignInParametersMapper
    {
        public static SignUpCommonParameters ToPlatform(this SocialSignInParameters socialSignInParameters)
        {
                return new SignUpCommonParameters(socialSignInParameters.User.ToCommonSignUpPlatform(),
                    socialSignInParameters.NotificationPreferences.MapNotificationPreferences(),
                    socialSignInParameters.InviteCode);
        }
    }
}

/*
 * Gives two platform views of a social sign-in user: SignInSocialUserInformation for signing in
 * and UserInformation for completing a sign-up.
 */
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class SocialSignInUserInfoMapper
    {
        public static SignInSocialUserInformation ToPlatform(this SocialSignInUserInfo userInfo)
        {
                return new SignInSocialUserInformation(userInfo.FirstName,
                    userInfo.LastName,
                    userInfo.Phone,
                    userInfo.DateOfBirth,
                    userInfo.AcceptTermsAndConditions);
        }

        /// <summary>
        /// UserInformation takes terms acceptance before date of birth and as a plain value, so a
        /// null acceptance becomes false here, while ToPlatform passes the value on unchanged.
        /// </summary>
        public static UserInformation ToCommonSignUpPlatform(this SocialSignInUserInfo userInfo)
        {
                return new UserInformation(userInfo.FirstName,
                    userInfo.LastName,
                    userInfo.Phone,
                    userInfo.AcceptTermsAndConditions.GetValueOrDefault(),
                    userInfo.DateOfBirth);
        }
    }
}

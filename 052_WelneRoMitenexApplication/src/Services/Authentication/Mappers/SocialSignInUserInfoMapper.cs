/*
 * Copies social sign-in user details into the Platform SignInSocialUserInformation model.
 */
using WelneRo.Framework.Core.Services.Authentication;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class SocialSignInUserInfoMapper
    {
        public static P.SignInSocialUserInformation ToPlatform(this SocialSignInUserInfo userInfo)
        {
            // Date of birth comes before the terms flag here, the reverse of the order in
            // UserInformationMapper.
            return new P.SignInSocialUserInformation(
                userInfo.FirstName,
                userInfo.LastName,
                userInfo.Phone,
                userInfo.DateOfBirth,
                userInfo.AcceptTermsAndConditions);
        }
    }
}

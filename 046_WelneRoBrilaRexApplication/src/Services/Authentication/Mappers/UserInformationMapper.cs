/*
 * Copies a framework UserInfo into the platform UserInformation field by field; the
 * terms-acceptance flag is passed straight through, whereas the social mapper turns a missing
 * value into false.
 */
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class UserInformationMapper
    {
        public static UserInformation MapUserInformation(this UserInfo userInfo)
        {
            return new UserInformation(userInfo.FirstName,
                userInfo.LastName,
                userInfo.Phone,
                userInfo.AcceptTermsAndConditions,
                userInfo.DateOfBirth);
        }
    }
}

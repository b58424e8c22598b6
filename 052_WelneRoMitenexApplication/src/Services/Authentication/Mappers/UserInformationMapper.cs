/*
 * Copies framework UserInfo names, phone, terms acceptance and date of birth into the Platform
 * UserInformation model.
 */
using WelneRo.Framework.Core.Services.Authentication;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class UserInformationMapper
    {
        public static P.UserInformation MapUserInformation(this UserInfo userInfo)
        {
            // The terms flag precedes date of birth, matching this constructor rather than the
            // social one.
            return new P.UserInformation(
                userInfo.FirstName,
                userInfo.LastName,
                userInfo.Phone,
                userInfo.AcceptTermsAndConditions,
                userInfo.DateOfBirth);
        }
    }
}

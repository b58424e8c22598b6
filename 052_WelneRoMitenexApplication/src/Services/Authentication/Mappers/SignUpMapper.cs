/*
 * Assembles Platform SignUpParameters from framework sign-up data, delegating to the invite-code,
 * user-information, device and notification mappers in this namespace.
 */
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class SignUpMapper
    {
        public static P.SignUpParameters MapSignUpParameters(
            this SignUpParametersBase userRegistrationData)
        {
            // Reads the code stored under InviteCodeKey in AdditionalInfo; it is null when none
            // was set.
            var inviteCode = userRegistrationData.GetInviteCode();
            var email = userRegistrationData.Email;
            var password = userRegistrationData.Password;
            // Null when UserInfo is absent; the notification preferences below follow the same
            // rule.
            P.UserInformation userInformation = userRegistrationData?.UserInfo?.MapUserInformation();
            // The invite code is sent to the Platform as the referral code.
            var referralCode = inviteCode;
            P.DeviceInformation deviceInformationMapper = userRegistrationData.MapDeviceInformation();
            P.NotificationPreferences notificationPreferences = userRegistrationData?.NotificationPreferencesInfo?.MapNotificationPreferences();
            
            return new P.SignUpParameters(
                email, password, userInformation, referralCode, deviceInformationMapper, notificationPreferences);
        }
    }
}

/*
 * Converts framework sign-up data into platform SignUpParameters, combining the invite code,
 * email, password, mapped user and notification details, and device information drawn from the
 * same object.
 */
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class SignUpMapper
    {
        public static SignUpParameters MapSignUpParameters(this SignUpParametersBase userRegistrationData)
        {
            var inviteCode = userRegistrationData.GetInviteCode();
            var email = userRegistrationData.Email;
            var password = userRegistrationData.Password;
            // When UserInfo or NotificationPreferencesInfo is null, the null-conditional chain
            // yields null, and that null is passed to SignUpParameters instead of throwing.
            var userInformation = userRegistrationData?.UserInfo?.MapUserInformation();
            var notificationPreferences = userRegistrationData?.NotificationPreferencesInfo?.MapNotificationPreferences();
            
            return new SignUpParameters(email, password,userInformation, notificationPreferences, userRegistrationData.MapDeviceInformation(), inviteCode);
        }
    }
}

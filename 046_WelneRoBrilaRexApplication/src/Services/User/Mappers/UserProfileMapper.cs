/*
 * Converts the platform user profile into the framework UserProfile, field by field.
 */
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Core.Services.User.Models;

namespace WelneRo.BrilaRex.Application.Services.User.Mappers
{
    public static class UserProfileMapper
    {
        public static UserProfile ToDomain(this Platform.Client.Services.Platform.Models.UserProfile userProfile)
        {
            return new UserProfile
            {
                AcceptTermsAndConditions = userProfile.AcceptTermsAndConditions,
                CanMigrate = userProfile.CanMigrate,
                CanResetPassword = userProfile.CanResetPassword,
                DateOfBirth = userProfile.DateOfBirth?.ToFramework(),
                Email = userProfile.Email,
                EmailVerified = userProfile.EmailVerified,
                FirstName = userProfile.FirstName,
                Id = userProfile.Id,
                LastName = userProfile.LastName,
                NotificationPreferences = userProfile.NotificationPreferences.ToDomain(),
                Phone = userProfile.Phone,
                UserAsQrCode = userProfile.UserAsQrCode,
                Referral = new WelneRo.Framework.User.Referral(userProfile.Referral.Code, userProfile.Referral.Url)
            };
        }
    }
}

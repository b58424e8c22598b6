using System.Linq;
using WelneRo.Framework.User.Profile;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
using UserProfileModel = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.UserProfile;
using CustomDateModel = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.CustomDate;

namespace WelneRo.ZalnoRel.Application.Services.User.Mappers
{
    public static class UserProfileMapper
    {
        /// <summary>
        /// Returns null for a null model. Otherwise model.DietaryRestrictions and
        /// model.MessagePreferences must be non-null, or a NullReferenceException is thrown.
        /// </summary>
        public static UserProfile ToDomain(this UserProfileModel model)
        {
            if (model == null)
            {
                return null;
            }

            // BirthDate is a CustomDateModel, so it binds to the private overload below. Each
            // restriction is stored as its ToString text, such as an enum member Nuts becoming
            // "Nuts". UserService parses these names back with Enum.Parse<DietaryRestrictions>, so
            // the texts must match member names. Message preferences are copied flag by flag into
            // a new object.
            return new UserProfile
            {
                Id = model.Id,
                Email = model.Email,
                FirstName = model.FirstName,
                LastName = model.LastName,
                Phone = model.Phone,
                DateOfBirth = ToDomain(model.BirthDate),
                DietaryRestrictions = model.DietaryRestrictions.Select(x => x.ToString()).ToList(),
                AcceptTermsAndConditions = model.AcceptTermsAndConditions,
                CanMigrate = model.CanMigrate,
                EmailVerified = model.EmailVerified,
                CanResetPassword = model.CanResetPassword,
                MessagePreferences = new MessagePreferences
                {
                    EmailNotificationEnabled = model.MessagePreferences.EmailNotificationEnabled,
                    PushNotificationEnabled = model.MessagePreferences.PushNotificationEnabled,
                    TextMessageNotificationEnabled = model.MessagePreferences.TextMessageNotificationEnabled
                },
                UserAsQrCode = model.UserAsQrCode
            };
        }

        /// <summary>
        /// Keeps only Id, first name and QR code. A null profile throws NullReferenceException.
        /// </summary>
        public static WelneRo.Framework.User.Profile.UserShortProfile ToFrameworkShortProfile(this UserProfile userProfile)
        {
            return new WelneRo.Framework.User.Profile.UserShortProfile
            {
                Id = userProfile.Id,
                FirstName = userProfile.FirstName,
                UserAsQrCode = userProfile.UserAsQrCode
            };
        }

        /// <summary>
        /// A null birth date stays null. Otherwise day, month and year are copied unchanged.
        /// </summary>
        private static CustomDate ToDomain(CustomDateModel customDate)
        {
            if (customDate == null)
            {
                return null;
            }

            return new CustomDate
            {
                Day = customDate.Day,
                Month = customDate.Month,
                Year = customDate.Year
            };
        }
    }
}

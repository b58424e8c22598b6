/*
 * Builds the platform's profile-update model from the framework one, passing first name, last
 * name, phone, date of birth and terms acceptance by position; email is not part of the update.
 */
using WelneRo.Mitenex.Platform.Client.Services.ProfilesService.Models;

namespace WelneRo.Mitenex.Application.Services.User.Mappers
{
    public static class UpdateUserProfileMapper
    {
        public static UpdateUserProfile ToPlatform(this WelneRo.Framework.Core.Services.User.Models.UpdateUserProfile userProfile)
        {
            return new UpdateUserProfile(
                userProfile.FirstName,
                userProfile.LastName,
                userProfile.Phone,
                userProfile.DateOfBirth,
                userProfile.AcceptTermsAndConditions
            );
        }
    }
}

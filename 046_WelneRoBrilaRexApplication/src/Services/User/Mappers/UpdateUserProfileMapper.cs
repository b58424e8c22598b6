using PlatformUpdateUserProfile = WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.UpdateUserProfile;
using WelneRo.Framework.Core.Services.User.Models;

namespace WelneRo.BrilaRex.Application.Services.User.Mappers
{
    public static class UpdateUserProfileMapper
    {
        public static PlatformUpdateUserProfile ToPlatform(this UserProfile userProfile)
        {
            // The date of birth is always sent as null from this overload.
            return new PlatformUpdateUserProfile(
                userProfile.FirstName,
                userProfile.LastName,
                userProfile.Phone,
                null,
                userProfile.AcceptTermsAndConditions);
        }

        /// <summary>
        /// Platform API doesn't provide CharacterType in the request (although it was 
        /// originally part of the API data model you had to specify when calling it). 
        /// This is because the API is part of the mobile BFF (Backend For Frontend) and is 
        /// destined to mobile app, so it doesn't needs to know anything about API calling device/browser. 
        /// Moreover, in case of any current Platform infrastructure working not properly, 
        /// it prevented us to update email notifications at all. 
        /// Because of this it's decided to just get rid of passing CharacterType at all.
        /// </summary>
        public static PlatformUpdateUserProfile ToPlatform(this UpdateUserProfile userProfile)
        {
            return new PlatformUpdateUserProfile(
                userProfile.FirstName,
                userProfile.LastName,
                userProfile.Phone,
                userProfile.DateOfBirth,
                userProfile.AcceptTermsAndConditions);
        }
    }
}

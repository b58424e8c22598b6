/*
 * Adapts IUserService to IUserShortProfileContainer. Each read fetches the full profile and
 * reduces it to the framework short profile, and writes are not supported.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.User.Profile;
using WelneRo.ZalnoRel.Application.Services.User.Mappers;

namespace WelneRo.ZalnoRel.Application.Services.User
{
    public class UserShortProfileContainer : IUserShortProfileContainer
    {
        private readonly IUserService _userService;

        public UserShortProfileContainer(IUserService userService)
        {
            _userService = userService;
        }

        public async Task<WelneRo.Framework.User.Profile.UserShortProfile> GetUserProfileAsync()
        {
            // Uses GetProfileAsync rather than the service's cached short profile. Each read is
            // therefore a platform call, and it also refreshes that cache.
            var userProfile = await _userService.GetProfileAsync();
            return userProfile.ToFrameworkShortProfile();
        }

        public Task SetUserProfileAsync(WelneRo.Framework.User.Profile.UserShortProfile userProfile)
        {
            throw new NotSupportedException();
        }
    }
}

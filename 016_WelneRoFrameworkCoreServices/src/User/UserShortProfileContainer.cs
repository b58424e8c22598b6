/*
 * Stores and reads the user's short profile in the user context store under one fixed key, so each
 * user context holds at most one short profile.
 */
using FlexiMvvm.Collections;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.User.Profile;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User
{
    public class UserShortProfileContainer : IUserShortProfileContainer
    {
        private const string UserProfileIdentifier = "UserShortProfileIdentifier";

        public UserShortProfileContainer(IUserContextContainer userContextContainer)
        {
            UserContextContainer = userContextContainer;
        }
        protected IUserContextContainer UserContextContainer { get; }

        /// <summary>
        /// Returns whatever the store returns for the key; UserShortProfileService treats null as
        /// no cached profile.
        /// </summary>
        public async Task<UserShortProfile> GetUserProfileAsync()
        {
            return await UserContextContainer.GetDataAsync<UserShortProfile>(UserProfileIdentifier);
        }

        /// <summary>
        /// Overwrites the previous entry; UserShortProfileService passes null here to clear it.
        /// </summary>
        public async Task SetUserProfileAsync(UserShortProfile userProfile)
        {
            await UserContextContainer.SetDataAsync(UserProfileIdentifier, userProfile);
        }
    }
}

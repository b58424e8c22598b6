using WelneRo.Framework.User.Profile;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User
{
    /// <summary>
    /// Short profile holds only name, phone and email; GetShortProfileAsync returns null when no
    /// user is logged in.
    /// </summary>
    public interface IUserShortProfileService
    {
        /// <summary>
        /// Observable to track changes for userShortProfile.
        /// </summary>
        IObservable<UserShortProfile> UserShortInfoChanged { get; }

        /// <summary>
        /// Returns short user profile(contains only userName, phone and email).
        /// If user is not logged in returns null;
        /// </summary>
        Task<UserShortProfile> GetShortProfileAsync(bool forceUpdate = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Clears the stored short profile.
        /// </summary>
        Task ClearAsync();
    }
}

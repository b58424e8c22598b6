using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.CallToActions
{
    /// <summary>
    /// Base service for managing Call To Actions entities.
    /// </summary>
    public interface ICallToActionsService
    {
        /// <summary>
        /// Asynchronously gets an app deep link to "Start Order" button on Home Screen.
        /// </summary>
        /// <returns>A task that represents the asynchronous get operation.</returns>
        Task<Uri?> GetHomeStartOrderButtonDeepLinkAsync();

        /// <summary>
        /// Asynchronously gets an app deep link to "Join Now" button on Home Screen.
        /// </summary>
        /// <returns>A task that represents the asynchronous get operation.</returns>
        Task<Uri?> GetHomeJoinNowButtonDeepLinkAsync();
    }
}

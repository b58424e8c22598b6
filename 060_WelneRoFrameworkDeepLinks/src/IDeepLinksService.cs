using System.Threading.Tasks;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.DeepLinks
{
    /// <summary>
    /// Provides the app with deep links handling.
    /// </summary>
    public interface IDeepLinksService
    {
        ///<remarks>
        /// The service is intended to be resolved via Dependency Injection the way it is not required to be created explicitly.<br/>
        /// Thrown expected exceptions neither App UI nor common exception handling (e.g. via EON) are intended to catch UI should operate with operation result error and do not catch exceptions.
        /// </remarks>
        /// <param name="deepLink">Deep link.</param>
        /// <param name="fromViewModel">The view model the request was initiated from.</param>
        /// <param name="isAppLaunchedByPassedDeepLink">A value determining the app is launched by passed or current deep link. Additional code required to handle the deep link.</param>
        /// <returns>A task representing an operation result containing a value determining the passed deep link is handled or not.</returns>
        Task<bool> TryHandleAsync(FrameworkDeepLink deepLink, ILifecycleViewModel fromViewModel, bool isAppLaunchedByPassedDeepLink);
    }
}

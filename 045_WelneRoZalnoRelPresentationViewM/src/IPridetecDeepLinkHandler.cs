using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Presentation.ViewModels
{
    /// <summary>
    /// Handler for ZalnoRel deep links.
    /// </summary>
    public interface IPridetecDeepLinkHandler : IDeepLinkHandler
    {
        /// <summary>
        /// Create navigation parameters corresponds to deeplink type.
        /// </summary>
        MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink);
    }
}

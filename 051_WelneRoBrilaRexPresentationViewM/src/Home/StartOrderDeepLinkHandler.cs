/*
 * Handles the "start-order" deep link by opening the side bar without a back stack, carrying home
 * parameters that ask home to start an order. It never checks the session and always reports the
 * link as handled. The work is synchronous, so the result is returned as an already completed
 * task.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    /// <summary>
    /// Defines deep link handler for the "start-order" target: home opens and starts an order.
    /// </summary>
    public sealed class StartOrderDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "start-order";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public StartOrderDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService)
            : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));
        }

        /// <inheritdoc />
        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // Home is reached through the side bar parameters, and HomeViewModel.InitializeAsync
            // reads StartAnOrder from them to open the order flow.
            var parameters = new SideBarParameters
            {
                HomeParameters = new HomeParameters(startAnOrder: true)
            };

            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(parameters);

            return Task.FromResult(true);
        }
    }
}

/*
 * Sends a deep link to the handler that accepts it and reports whether it was handled. If the app
 * was launched by the link, the app state is first brought up to date inside an operation created
 * for the calling view model, and only then is a handler looked up and run. Otherwise the handler
 * is looked up and run at once. Both paths share the private overload, which returns false when no
 * handler accepts the link.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Maintenance;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.DeepLinks
{
    public sealed class DeepLinksService : IDeepLinksService
    {
        #region Fields

        private readonly IAppStartupService _appStartupService;
        private readonly IOperationFactory _operationFactory;
        private readonly IDeepLinkHandlerLookup _deepLinkHandlerLookup;
        /// <summary>
        /// The logger comes from the framework-wide factory rather than from the constructor, so it
        /// exists before any dependency is assigned.
        /// </summary>
        private readonly ILogger<DeepLinksService> _logger = FrameworkLogging.LoggerFactory.CreateLogger<DeepLinksService>();

        #endregion

        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="appStartupService"/> is <see langword="null"/>.
        /// Thrown when <paramref name="operationFactory"/> is <see langword="null"/>.
        /// Thrown when <paramref name="deepLinkHandlerLookup"/> is <see langword="null"/>.
        /// </exception>
        #region Constructors

        public DeepLinksService(IAppStartupService appStartupService, IOperationFactory operationFactory, IDeepLinkHandlerLookup deepLinkHandlerLookup)
        {
            if (appStartupService == null) throw new ArgumentNullException(nameof(appStartupService));
            if (operationFactory == null) throw new ArgumentNullException(nameof(operationFactory));
            if (deepLinkHandlerLookup == null) throw new ArgumentNullException(nameof(deepLinkHandlerLookup));

            _appStartupService = appStartupService;
            _operationFactory = operationFactory;
            _deepLinkHandlerLookup = deepLinkHandlerLookup;
        }

        #endregion

        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="deepLink"/> is <see langword="null"/>.
        /// Thrown when <paramref name="fromViewModel"/> is <see langword="null"/>.
        /// </exception>
        #region IDeepLinksService Implementation

        public async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink, ILifecycleViewModel fromViewModel, bool isAppLaunchedByPassedDeepLink)
        {
            if (deepLink == null) throw new ArgumentNullException(nameof(deepLink));
            if (fromViewModel == null) throw new ArgumentNullException(nameof(fromViewModel));

            _logger.LogTrace("Attempt to handle deep link {@DeepLink}.", deepLink);

            // The operation callbacks below capture and set this flag; it stays false unless the
            // success or maintenance callback changes it.
            var isHandled = false;

            if (isAppLaunchedByPassedDeepLink)
            {
                _logger.LogTrace("App is launched by deep link {@DeepLink}. Ensure that app has up to date state.", deepLink);

                // ConfigureAwait(true) keeps each continuation on the captured context, so the
                // callbacks run where the view model's caller resumed.
                await _operationFactory.Create(fromViewModel)
                    .WithExpressionAsync(_ =>
                    {
                        return _appStartupService.EnsureUpToDateAppStateAsync();
                    })
                    .OnSuccessAsync(async _ =>
                    {
                        // This runs only after EnsureUpToDateAppStateAsync succeeds, so the
                        // handler sees the refreshed app state.
                        isHandled = await TryHandleAsync(deepLink).ConfigureAwait(true);
                    })
                    .OnError<MaintenanceException>(error =>
                    {
                        // A MaintenanceException during the refresh makes the method return true
                        // even though no handler ran.
                        isHandled = true;
                        // The error object is flagged as not handled, separately from the true
                        // result returned to the caller.
                        error.Handled = false;
                    })
                    .ExecuteAsync()
                    .ConfigureAwait(true);
            }
            else
            {
                // When the app was not launched by this link, the state refresh is skipped and the
                // handler runs directly.
                isHandled = await TryHandleAsync(deepLink).ConfigureAwait(true);
            }

            return isHandled;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// With DeepLinkHandlerRegistry as the lookup, the chosen handler is the first added one
        /// whose CanHandle returns true, so registration order decides between overlapping
        /// handlers.
        /// </summary>
        private async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            var isHandled = false;

            var deepLinkHandler = _deepLinkHandlerLookup.FindDeepLinkHandler(deepLink);

            if (deepLinkHandler != null)
            {
                isHandled = await deepLinkHandler.TryHandleAsync(deepLink).ConfigureAwait(true);

                _logger.LogDebug("Deep link {@DeepLink} is handled {IsHandled} by deep link handler {DeepLinkHandler}.",
                    deepLink, isHandled, deepLinkHandler.GetType().Name);
            }
            else
            {
                // Finding no handler is not treated as an exception: the method logs a warning and
                // returns false.
                _logger.LogWarning("Deep link {@DeepLink} is not handled because no handlers found that can handle it.", deepLink);
            }

            return isHandled;
        }

        #endregion
    }
}

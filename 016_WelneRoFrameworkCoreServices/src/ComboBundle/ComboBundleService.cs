/*
 * Calls the platform-specific invokers to create or retrieve a combo bundle and wraps the returned
 * bundle in a ComboBundleState. Both methods run through BaseService.InvokeAsync, so connectivity
 * and cancellation are checked first. Failures are logged through onError and then handed to the
 * base error handling. Results are returned to the caller, and the commands write them to the
 * container.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Base;
using Microsoft.Extensions.Logging;
using FlexiMvvm;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    /// <inheritdoc cref="IComboBundleService"/>
    public class ComboBundleService : BaseService, IComboBundleService
    {
        /// <summary>
        /// Combo bundle create platform invoker.
        /// </summary>
        protected ICreateComboBundleInvoker CreateComboBundlePlatformInvoker { get; }

        /// <summary>
        /// Combo bundle retrieve platform invoker.
        /// </summary>
        protected IRetrieveComboBundleInvoker RetrieveComboBundlePlatformInvoker { get; }

        /// <summary>
        /// Combo bundle container.
        /// </summary>
        protected IComboBundleContainer ComboProductContainer { get; }

        /// <param name="createComboBundlePlatformInvoker">Combo bundle create platform invoker.</param>
        /// <param name="retrieveComboBundlePlatformInvoker">Combo bundle retrieve platform invoker.</param>
        /// <param name="orderRepository">Combo bundle container.</param>
        public ComboBundleService(ICreateComboBundleInvoker createComboBundlePlatformInvoker, 
            IRetrieveComboBundleInvoker retrieveComboBundlePlatformInvoker, 
            IComboBundleContainer orderRepository,
            IConnectivityService connectivityService, 
            IErrorResponseHandler errorHandler, 
            ILoggerFactory loggerFactory) : base(connectivityService, errorHandler, loggerFactory)
        {
            CreateComboBundlePlatformInvoker = createComboBundlePlatformInvoker.NotNull();
            RetrieveComboBundlePlatformInvoker = retrieveComboBundlePlatformInvoker.NotNull();
            ComboProductContainer = orderRepository.NotNull();
        }

        public virtual async Task<ComboBundleState> CreateComboBundleAsync(
            CreateComboBundleRequest request,
            CancellationToken cancellationToken = default)
        {
            // The request is checked before its LocationId is read for the log message.
            request.NotNull();

            // The message is built before the call so the onError callback can log it, together
            // with the location id, alongside the exception.
            var logInfoMessage = $"Empty combo bundle was received after create combo bundle operation " +
                                 $"for locationId='{request.LocationId}";

            // onError only logs. Whether the exception then propagates is decided by
            // HandleErrorAsync in the base class.
            var comboBundle = await InvokeAsync(
                    predicate: token => CreateComboBundlePlatformInvoker.CallCreateComboBundleAsync(request, token),
                    onError: ex => Logger.LogError(
                        exception: ex,
                        message: ex.FormatForLog(logInfoMessage, nameof(CreateComboBundleAsync))),
                    cancellationToken: cancellationToken).ConfigureAwait(false);
            // If InvokeAsync returns without a result, comboBundle is the default value and the
            // new state wraps it.
            return new ComboBundleState(comboBundle);
        }

        public virtual async Task<ComboBundleState> RetrieveComboBundleAsync(
            RetrieveComboBundleRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            var logInfoMessage = $"Empty combo bundle was received after retrieve combo bundle operation " +
                                 $"for locationId='{request.LocationId}";

            // Follows the same pattern as creation, using the retrieve invoker and its own log
            // message.
            var comboBundle = await InvokeAsync(
                    predicate: token => RetrieveComboBundlePlatformInvoker.CallRetrieveComboBundleAsync(request, token),
                    onError: ex => Logger.LogError(
                        exception: ex,
                        message: ex.FormatForLog(logInfoMessage, nameof(RetrieveComboBundleAsync))),
                    cancellationToken: cancellationToken).ConfigureAwait(false);
            return new ComboBundleState(comboBundle);
        }
    }
}

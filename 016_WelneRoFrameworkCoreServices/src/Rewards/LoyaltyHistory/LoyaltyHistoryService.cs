/*
 * Retrieves loyalty history by delegating to an injected retrieval invoker. The call runs through
 * the base service's InvokeAsync, with the connectivity service, error handler and logger factory
 * passed to the base constructor.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Base;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Rewards.LoyaltyHistory
{
    public class LoyaltyHistoryService : BaseService, ILoyaltyHistoryService
    {
        public LoyaltyHistoryService(IConnectivityService connectivityService, IErrorResponseHandler errorHandler, ILoggerFactory loggerFactory,
            ILoyaltyHistoryRetrievalInvoker loyaltyHistoryRetrievalInvoker)
            : base(connectivityService, errorHandler, loggerFactory)
        {
            // The invoker is kept in a protected property that derived classes can read.
            PlatformInvoker = loyaltyHistoryRetrievalInvoker.NotNull();
        }

        protected ILoyaltyHistoryRetrievalInvoker PlatformInvoker { get; }

        public async Task<Models.LoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default)
        {
            // The delegate's argument is ignored and the method's own token is captured instead.
            // Failures are logged with a fixed message through the second callback; what
            // InvokeAsync then returns or throws is decided by the base class.
            return await InvokeAsync(
                    _ => PlatformInvoker.GetLoyaltyHistoryAsync(cancellationToken),
                    ex => Logger.LogError(ex, ex.FormatForLog("Failed to get rewards history")),
                    cancellationToken)
                .ConfigureAwait(false);
        }
    }

}

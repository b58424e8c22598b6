/*
 * Reads the tips configuration from the ordering service and converts it with TipsConfigMapper
 * into the core TipsConfig. The constructor keeps the shared client, and the single method holds
 * no state between calls.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderTips;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTips
{
    public class GetTipsConfigInvoker : IGetTipsConfigInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public GetTipsConfigInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<TipsConfig> GetTipsConfigAsync(CancellationToken cancellationToken = default)
        {
            // Apart from the token, no arguments are sent, so the request names no cart or order.
            var tipsConfigResult = await _frameworkClient.OrderingService
                .GetTipsConfigAsync(cancellationToken)
                .ConfigureAwait(false);

            return TipsConfigMapper.ToFramework(tipsConfigResult);
        }
    }
}

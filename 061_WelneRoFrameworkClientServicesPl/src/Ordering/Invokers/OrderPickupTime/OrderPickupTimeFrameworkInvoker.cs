/*
 * Sets the wanted pickup time of an order either to as soon as possible or to a chosen moment.
 * ASAP is expressed by removing any wanted time, while a later time is sent as formatted text.
 * Both paths map the returned cart into a core Order with CartMapper.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;

using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderPickupTime
{
    public class OrderPickupTimeFrameworkInvoker : IOrderPickupTimePlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderPickupTimeFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Core.Services.Order.Models.Order> SetPickupTimeAsapAsync(
            SetPickupTimeRequest request,
            CancellationToken cancellationToken = default)
        {
            // ASAP is requested by clearing the wanted time, so only OrderId is read and
            // DemandedWhen is ignored.
            var apiOrderResult = await _frameworkClient
                .OrderingService
                .RemoveTimeWantedAsync(request.OrderId, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiOrderResult);

            return result;
        }

        public async Task<Core.Services.Order.Models.Order> SetPickupTimeLaterAsync(
            SetPickupTimeRequest request,
            CancellationToken cancellationToken = default)
        {
            // The time is written to the minute with a literal T between date and time. A moment
            // of 14:05:37 becomes the date, then T, then 14:05, so seconds and any offset are
            // dropped. InvariantCulture keeps the digits and calendar independent of the device
            // culture.
            var timeWantedParameters = new TimeWantedParameters
            {
                TimeWanted = request.DemandedWhen.ToString("yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture),
            };

            var apiOrderResult = await _frameworkClient
                .OrderingService
                .SetTimeWantedAsync(request.OrderId, timeWantedParameters, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiOrderResult);

            return result;
        }
    }
}

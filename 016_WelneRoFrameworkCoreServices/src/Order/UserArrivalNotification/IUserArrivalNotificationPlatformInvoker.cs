using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.UserArrivalNotification
{
    /// <summary>
    /// Lower-level invoker for the arrival notification; it returns the affected recent order.
    /// </summary>
    public interface IUserArrivalNotificationPlatformInvoker
    {
        /// <summary>
        /// Notifies website that a user has started walking towards a restaurant.
        /// </summary>
        /// <param name="request">Customer's cart info and GPS coordinates.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<RecentOrder> CallSubmitArrivalNotificationAsync(SubmitArrivalNotificationRequest request, CancellationToken cancellationToken = default);
    }
}

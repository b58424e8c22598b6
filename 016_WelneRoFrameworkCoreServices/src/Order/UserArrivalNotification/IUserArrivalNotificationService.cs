using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.UserArrivalNotification
{
    /// <summary>
    /// Service-level arrival notification built from cart info and GPS coordinates.
    /// </summary>
    public interface IUserArrivalNotificationService
    {
        /// <summary>
        /// Notifies website that a user has started walking towards a restaurant.
        /// </summary>
        /// <param name="request">Customer's cart info and GPS coordinates.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<RecentOrder> SubmitArrivalNotificationAsync(SubmitArrivalNotificationRequest request, CancellationToken cancellationToken = default);
    }
}

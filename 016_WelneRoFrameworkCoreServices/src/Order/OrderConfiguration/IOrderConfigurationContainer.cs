/*
 * Store of OrderConfiguration values keyed by request id, with generic set, try-get, get-or-create
 * through a factory, and removal.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderConfiguration
{
    public interface IOrderConfigurationContainer
    {
        Task RemoveValueAsync(string requestId);

        Task SetValueAsync<TOrderConfiguration>(string requestId, TOrderConfiguration state) where TOrderConfiguration: OrderConfiguration;

        /// <summary>
        /// Because result is an out parameter, an implementation cannot be an async method and must
        /// assign result before returning the Task.
        /// </summary>
        Task<bool> TryGetValueAsync<TOrderConfiguration>(string requestId, out TOrderConfiguration result)
            where TOrderConfiguration : OrderConfiguration;

        Task<TOrderConfiguration> GetOrCreateValueAsync<TOrderConfiguration>(string requestId, System.Func<TOrderConfiguration> factory)
            where TOrderConfiguration : OrderConfiguration;
    }
}

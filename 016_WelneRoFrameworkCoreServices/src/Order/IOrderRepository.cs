/*
 * Stores an Order and the user's wanted pickup time through async get and set calls, exposes order
 * changes as an observable, and offers a cleanup call.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order
{
    public interface IOrderRepository
    {
        IObservable<Models.Order> OrderChanged { get; }

        Task<Models.Order> GetOrderAsync();

        Task<UserPickupTimeWanted> GetUserPickupTimeWantedAsync();

        Task SetOrderAsync(Models.Order order);
        
        Task SetUserPickupTimeWantedAsync(UserPickupTimeWanted timeWanted);

        Task CleanUpAsync();
    }
}

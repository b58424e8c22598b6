/*
 * Holds a CheckoutOrder with async get and set, and exposes an observable of changes to it.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order
{
    public interface ICheckoutOrderContainer
    {
        IObservable<Models.CheckoutOrder> CheckoutOrderChanged { get; }

        Task<Models.CheckoutOrder> GetCheckoutOrderAsync();

        Task SetCheckoutOrderAsync(Models.CheckoutOrder checkoutOrder);
    }
}

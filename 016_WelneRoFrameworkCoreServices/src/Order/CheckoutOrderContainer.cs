/*
 * Keeps the current checkout order in the user context store and publishes every change as a
 * shared observable stream. Writes go through SetCheckoutOrderAsync, which stores the order and
 * then pushes it into a subject. A user context change pushes null instead. CheckoutOrderChanged
 * merges that subject with a single load from the store, and a failed load adds nothing. Replay(1)
 * plus RefCount lets all current subscribers share one load and see the latest value.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.UserContext;

namespace WelneRo.Framework.Core.Services.Order
{
    public class CheckoutOrderContainer : ICheckoutOrderContainer
    {
        private const string OrderIdentifier = "CurrentCheckoutOrderIdentifier_v2";
        
        private readonly IDisposable _userContextSubscription;

        /// <summary>
        /// Starts with null, so a new subscriber receives null first and the stored order only
        /// after the asynchronous load completes.
        /// </summary>
        private readonly BehaviorSubject<CheckoutOrder> _orderModeSubject = new BehaviorSubject<CheckoutOrder>(null);

        public CheckoutOrderContainer(IUserContextContainer userContextContainer)
        {
            UserContextContainer = userContextContainer;
            
            _userContextSubscription = userContextContainer.ContextChanged.Subscribe(OnContextChanged);

            // We need to call `Replay` + `RefCount` because otherwise each new subscription will spawn another request to IUserContextContainer
            CheckoutOrderChanged = _orderModeSubject
                .Merge(Observable.FromAsync(GetCheckoutOrderAsync).Catch(Observable.Empty<CheckoutOrder>()))
                .OnErrorResumeNext(Observable.Return<CheckoutOrder>(null))
                .Replay(1)
                .RefCount();
        }

        public IObservable<CheckoutOrder> CheckoutOrderChanged { get; private set; }

        protected IUserContextContainer UserContextContainer { get; }

        public Task<CheckoutOrder> GetCheckoutOrderAsync()
        {
            return UserContextContainer.GetDataAsync<CheckoutOrder>(OrderIdentifier);
        }

        /// <summary>
        /// The store write is awaited before publishing, so if the write throws, subscribers never
        /// see the new order.
        /// </summary>
        public async Task SetCheckoutOrderAsync(CheckoutOrder checkoutOrder)
        {
            await UserContextContainer.SetDataAsync(OrderIdentifier, checkoutOrder).ConfigureAwait(false);
            
            _orderModeSubject.OnNext(checkoutOrder);
        }

        private void OnContextChanged(System.Reactive.Unit obj)
        {
            // Reset order on context change
            _orderModeSubject.OnNext(null);
        }
    }
}

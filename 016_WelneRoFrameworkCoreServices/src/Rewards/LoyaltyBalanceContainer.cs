/*
 * Keeps the loyalty balance in the user context store under one fixed key and exposes it as a
 * stream. BalanceChanged starts each subscription with its own read from the store. It then
 * carries every value written through SetLoyaltyBalanceAsync, skipping consecutive values that the
 * comparer calls equal.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.UserContext;

namespace WelneRo.Framework.Core.Services.Rewards
{
    public class LoyaltyBalanceContainer : ILoyaltyBalanceContainer
    {
        private const string LoyaltyBalanceIdentifier = "LoyaltyBalanceIdentifier";

        /// <summary>
        /// A plain Subject with no replay, so a subscriber only gets writes made after it
        /// subscribed; its starting value comes from the store read instead.
        /// </summary>
        private readonly Subject<LoyaltyBalance> _instanceSubject = new Subject<LoyaltyBalance>();

        public LoyaltyBalanceContainer(IUserContextContainer userContextContainer)
        {
            UserContextContainer = userContextContainer;

            // FromAsync is deferred, so each subscription runs its own GetLoyaltyBalanceAsync
            // call.
            BalanceChanged = Observable
                .FromAsync(GetLoyaltyBalanceAsync)
                .Merge(_instanceSubject)
                .DistinctUntilChanged(new LoyaltyBalanceEqualityComparer());
        }

        public IObservable<LoyaltyBalance> BalanceChanged { get; }

        protected IUserContextContainer UserContextContainer { get; }

        public async Task<LoyaltyBalance?> GetLoyaltyBalanceAsync()
        {
            return await UserContextContainer.GetDataAsync<LoyaltyBalance>(LoyaltyBalanceIdentifier).ConfigureAwait(false);
        }

        public async Task SetLoyaltyBalanceAsync(LoyaltyBalance loyaltyBalance)
        {
            await UserContextContainer.SetDataAsync(LoyaltyBalanceIdentifier, loyaltyBalance).ConfigureAwait(false);

            // Pushed only after the store write completes, so a subscriber that rereads the store
            // sees the new value.
            _instanceSubject.OnNext(loyaltyBalance);
        }
    }
}

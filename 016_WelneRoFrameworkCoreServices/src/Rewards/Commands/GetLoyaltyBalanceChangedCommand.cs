/*
 * Exposes a stream of loyalty balance updates. It merges balance-container changes, a null on
 * every user context switch and, when forceUpdate is set, one fetch from the rewards service.
 * Consecutive equal balances are suppressed by the hash-based comparer, so subscribers see only
 * changes.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.UserContext;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public class GetLoyaltyBalanceChangedCommand : IGetLoyaltyBalanceChangedCommand
    {
        private readonly IUserContextContainer _userContextContainer;
        private readonly ILoyaltyBalanceContainer _loyaltyBalanceContainer;
        private readonly IRewardsService _rewardsService;

        public GetLoyaltyBalanceChangedCommand(IUserContextContainer userContextContainer,
            ILoyaltyBalanceContainer loyaltyBalanceContainer,
            IRewardsService rewardsService)
        {
            _userContextContainer = userContextContainer;
            _loyaltyBalanceContainer = loyaltyBalanceContainer;
            _rewardsService = rewardsService;
        }

        public IObservable<LoyaltyBalance> Invoke(bool forceUpdate = true)
        {
            // Each subscriber gets its own merged pipeline, so with forceUpdate every subscription
            // starts its own rewards request.
            return Observable.Create<LoyaltyBalance>(
                observer =>
                {
                    // A user switch is published as a null balance.
                    var userSwitchedObservable = _userContextContainer.ContextChanged.Select(x => (LoyaltyBalance)null);
                    var loyaltyConfigObservable = _loyaltyBalanceContainer.BalanceChanged; 
                    // A failed fetch is replaced by null and then filtered out, so a
                    // rewards-service error does not end the merged stream; only a non-null result
                    // is emitted.
                    var coreRewardsServiceBalanceObservable = Observable
                        .FromAsync(() => _rewardsService.GetRewardsInfo())
                        .OnErrorResumeNext(Observable.Return((LoyaltyBalance)null))
                        .Where(x => x != null);


                    var subscription = (forceUpdate
                            ? Observable.Merge(loyaltyConfigObservable, userSwitchedObservable, coreRewardsServiceBalanceObservable) 
                            : Observable.Merge(loyaltyConfigObservable, userSwitchedObservable))
                        .DistinctUntilChanged(new LoyaltyBalanceEqualityComparer())
                        .Subscribe(observer);

                    return new CompositeDisposable(subscription);
                });
        }
    }
}

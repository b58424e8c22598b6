/*
 * Defines a contract for querying named feature flags and being told when the configuration behind
 * them changes. It extends IDisposable so that implementations can release their change
 * subscriptions.
 */
using System;
using System.Reactive;

namespace WelneRo.Framework.FeatureToggles
{
    public interface IFeatureTogglesService : IDisposable
    {
        /// <summary>
        /// Emits a bare Unit with no details. Subscribers should read again the flags they care
        /// about.
        /// </summary>
        IObservable<Unit> ConfigurationChanged { get; }

        bool IsDispatchEnabled();

        bool IsTableSideEnabled();

        bool IsBasketDiscountCodeEnabled();

        bool IsProductForRegisteredUsersOnlyEnabled();

        bool IsCurbsideUserArrivalNotificationEnabled();

        bool IsPickupWindowUserArrivalNotificationEnabled();

        bool IsGiftCardsPaymentEnabled();

        bool IsAnalyticsNapkynChangesEnabled();
    }
}

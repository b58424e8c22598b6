/*
 * Reads feature flags from an injected read-only remote config storage. Each Is...Enabled call
 * reads its fixed boolean key when called, so nothing is cached and every call sees whatever value
 * the storage holds at that moment. On construction the service subscribes to the storage's
 * Activated stream and relays each activation on ConfigurationChanged, telling consumers to query
 * the flags again. Dispose ends that subscription, and after that, activations are no longer
 * relayed.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.FeatureToggles
{
    public sealed class FeatureTogglesService : IFeatureTogglesService
    {
        private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;
        private readonly IDisposable _remoteConfigActivatedSubscription;
        /// <summary>
        /// The subject is exposed only through AsObservable, so consumers can subscribe but cannot
        /// push values themselves.
        /// </summary>
        private readonly ISubject<Unit> _configurationChangedSubject = new Subject<Unit>();

        public FeatureTogglesService(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
        {
            if (remoteConfigReadOnlyStorage == null)
            {
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));
            }

            _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
            // The subscription is kept so Dispose can detach it. Until then, the storage's stream
            // keeps a reference to this service through the handler.
            _remoteConfigActivatedSubscription = _remoteConfigReadOnlyStorage.Activated.Subscribe(OnRemoteConfigActivated);
        }

        public IObservable<Unit> ConfigurationChanged => _configurationChangedSubject.AsObservable();

        public bool IsDispatchEnabled()
        {
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_dispatch_enabled");
        }

        public bool IsTableSideEnabled()
        {
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_table_side_enabled");
        }

        public bool IsBasketDiscountCodeEnabled()
        {
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_basket_discount_code_enabled");
        }

        public bool IsProductForRegisteredUsersOnlyEnabled()
        {
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_product_for_registered_users_only_enabled");
        }

        public bool IsCurbsideUserArrivalNotificationEnabled()
        {
            // The key has no curbside prefix and must match the key written by
            // RemoteConfigFeatureTogglesGroupParameters exactly.
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_user_arrival_notification_enabled");
        }

        public bool IsPickupWindowUserArrivalNotificationEnabled()
        {
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_pickup_window_user_arrival_notification_enabled");
        }

        public bool IsGiftCardsPaymentEnabled()
        {
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_gift_cards_payment_enabled");
        }

        public bool IsAnalyticsNapkynChangesEnabled()
        {
            // The key spells napkyns in plural, unlike the method name, and must stay identical to
            // the key written by the parameters group.
            return _remoteConfigReadOnlyStorage.GetBoolValue("feature_toggle_analytics_napkyns_changes_enabled");
        }

        private void OnRemoteConfigActivated(Unit value)
        {
            // The activation payload is dropped. Subscribers learn only that something changed,
            // not which key changed.
            _configurationChangedSubject.OnNext(Unit.Default);
        }

        public void Dispose()
        {
            _remoteConfigActivatedSubscription.Dispose();
        }
    }
}

/*
 * Builds a remote config parameter group that pairs each feature toggle key with a boolean, using
 * AddParameter from the base class. The keys are written exactly as FeatureTogglesService reads
 * them, so renaming a key on only one side breaks the pairing.
 */
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.FeatureToggles
{
    public sealed class RemoteConfigFeatureTogglesGroupParameters : RemoteConfigGroupParametersBase
    {
        public RemoteConfigFeatureTogglesGroupParameters(
            bool isDispatchEnabled,
            bool isTableSideEnabled,
            bool isBasketDiscountCodeEnabled,
            bool isProductForRegisteredUsersOnlyEnabled,
            bool isCurbsideUserArrivalNotificationEnabled,
            bool isPickupWindowUserArrivalNotificationEnabled,
            bool isGiftCardsPaymentEnabled,
            bool isAnalyticsNapkynChangesEnabled)
        {
            AddParameter("feature_toggle_dispatch_enabled", isDispatchEnabled);
            AddParameter("feature_toggle_table_side_enabled", isTableSideEnabled);
            AddParameter("feature_toggle_basket_discount_code_enabled", isBasketDiscountCodeEnabled);
            AddParameter("feature_toggle_product_for_registered_users_only_enabled", isProductForRegisteredUsersOnlyEnabled);
            // The curbside flag maps to a key without a curbside prefix, which is the same key
            // IsCurbsideUserArrivalNotificationEnabled reads.
            AddParameter("feature_toggle_user_arrival_notification_enabled", isCurbsideUserArrivalNotificationEnabled);
            AddParameter("feature_toggle_pickup_window_user_arrival_notification_enabled", isPickupWindowUserArrivalNotificationEnabled);
            AddParameter("feature_toggle_gift_cards_payment_enabled", isGiftCardsPaymentEnabled);
            // The napkyns spelling must match the key read by IsAnalyticsNapkynChangesEnabled.
            AddParameter("feature_toggle_analytics_napkyns_changes_enabled", isAnalyticsNapkynChangesEnabled);
        }
    }
}

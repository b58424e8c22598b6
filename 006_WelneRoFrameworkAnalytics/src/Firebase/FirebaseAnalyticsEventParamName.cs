/*
 * Parameter keys for Firebase events, held as get-only static strings so every event model writes
 * the same spelling. The property names do not always match the strings sent, so search by key
 * when matching what arrives in Firebase. SuggestedSellTestGroup is also used by AppAnalytics as
 * the name of a Firebase user property, not only as an event parameter.
 */
namespace WelneRo.Framework.Analytics.Firebase
{
    internal static class FirebaseAnalyticsEventParamName
    {
        public static string Items { get; } = "items";
        public static string Value { get; } = "value";
        public static string Quantity { get; } = "quantity";
        public static string Affiliation { get; } = "affiliation";
        public static string Tax { get; } = "tax";
        public static string Currency { get; } = "currency";
        public static string TransactionId { get; } = "transaction_id";
        public static string ItemName { get; } = "item_name";
        public static string ItemCategory { get; } = "item_category";
        public static string ItemCategory5 { get; } = "item_category5";
        public static string ItemListName { get; } = "item_list_name";
        public static string Index { get; } = "index";
        public static string ItemVariant { get; } = "item_variant";
        public static string ItemId { get; } = "item_id";
        public static string ItemBrand { get; } = "item_brand";
        public static string CheckoutOption { get; } = "checkout_option";
        public static string ScreenName { get; } = "screen_name";
        public static string Price { get; } = "price";
        public static string Sides { get; } = "sides";
        public static string Size { get; } = "size";
        public static string Extra { get; } = "extra";
        public static string Added { get; } = "added";
        public static string Replaced { get; } = "replaced";
        public static string Removed { get; } = "removed";
        public static string Pickle { get; } = "pickle";
        public static string Mode { get; } = "mode";
        public static string StartDate { get; } = "start_date";
        public static string Time { get; } = "time";
        /// <summary>
        /// The property is IsGuestUser but the key sent is guest_user.
        /// </summary>
        public static string IsGuestUser { get; } = "guest_user";
        public static string UserId { get; } = "user_id";
        /// <summary>
        /// Also the user property name set on a new session when the suggested-sell tag is enabled.
        /// Renaming it changes both the event parameter and the user property.
        /// </summary>
        public static string SuggestedSellTestGroup { get; } = "sgsl_test_group";
        public static string ItemLocationId { get; } = "item_location_id";
        public static string Boosts { get; } = "boosts";
        public static string Icon { get; } = "icon";
        public static string Customization { get; } = "customization";
        public static string GiftCardType { get; } = "gift_card_type";
        public static string GiftCardAmount { get; } = "gift_card_amount";
        public static string GiftCardBalance { get; } = "gift_card_balance";
        /// <summary>
        /// A key separate from start_date, so both can appear on one event.
        /// </summary>
        public static string StartDateCheckout { get; } = "start_date_checkout";
        public static string PaymentType { get; } = "payment_type";
    }
}

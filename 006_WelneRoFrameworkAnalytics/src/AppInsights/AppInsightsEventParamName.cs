/*
 * Fixed keys under which event models store values in the App Insights parameter dictionaries.
 * Each public key is a get-only static property, so a key cannot be reassigned at run time. The
 * purchase, select-item and view-item models read these keys, and the gift card keys appear on
 * every purchase event.
 */
namespace WelneRo.Framework.Analytics.AppInsights
{
    public class AppInsightsEventParamName
    {
        /// <summary>
        /// In the event models this key holds the converted item list, written through the JSON
        /// setter rather than as a plain string.
        /// </summary>
        public static string Items { get; } = "items";

        /// <summary>
        /// The purchase model stores an invariant-culture number under this key, while the
        /// select-item model stores a caller-supplied string wrapped in four curly braces.
        /// </summary>
        public static string Value { get; } = "value";

        public static string Quantity { get; } = "quantity";

        private static readonly string Index = "index";

        public static string Affiliation { get; } = "affiliation";

        public static string Tax { get; } = "tax";

        public static string Currency { get; } = "currency";

        public static string TransactionId { get; } = "transaction_id";

        public static string ItemName { get; } = "item_name";

        public static string ItemId { get; } = "item_id";

        public static string ItemCategory { get; } = "item_category";

        private static readonly string ItemVariant = "item_variant";

        private static readonly string ItemBrand = "item_brand";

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
        /// The property is named IsGuestUser but the key sent is "guest_user".
        /// </summary>
        public static string IsGuestUser { get; } = "guest_user";

        public static string UserId { get; } = "user_id";

        public static string ItemListName { get; } = "item_list_name";

        public static string SuggestedSellTestGroup { get; } = "sgsl_test_group";

        public static string PaymentType { get; } = "payment_type";

        /// <summary>
        /// Purchase events always write this key and the next two, using an empty placeholder value
        /// when the gift card data is absent.
        /// </summary>
        public static string GiftCardType { get; } = "gift_card_type";

        public static string GiftCardAmount { get; } = "gift_card_amount";

        public static string GiftCardBalance { get; } = "gift_card_balance";
    }
}

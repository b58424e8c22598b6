/*
 * Fixed event names used as the first argument of the App Insights events built by the event
 * models, for example Purchase for the purchase event.
 */
namespace WelneRo.Framework.Analytics.AppInsights
{
    public class AppInsightsEventName
    {
        public static string ViewItemList { get; } = "view_item_list";

        public static string ViewItem { get; } = "view_item";

        public static string SelectItem { get; } = "select_item";

        public static string AddToCart { get; } = "add_to_cart";

        public static string BeginCheckout { get; } = "begin_checkout";

        public static string Purchase { get; } = "purchase";

        public static string AssignRemoteConfig { get; } = "assign_remote_config";

        /// <summary>
        /// The property name differs from its string, so callers must use the property rather than
        /// guess the key from its name.
        /// </summary>
        public static string AddPaymentMethodInfo { get; } = "add_payment_info";
    }
}

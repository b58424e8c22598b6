/*
 * Fixed string values for event properties: lowercase booleans, order kinds and payment methods. A
 * split payment joins the gift-card and credit-card values with a comma, the same separator the
 * list setters use.
 */
namespace WelneRo.Framework.Analytics.AppInsights
{
    public class AppInsightsEventParamValue
    {
        public static string EmptyValue { get; } = string.Empty;

        public static string True { get; } = "true";

        public static string False { get; } = "false";

        public static string Combo { get; } = "combo";

        public static string Choose2 { get; } = "choose2";

        public static string Regular { get; } = "regular";

        public static string CreditCardPayment { get; } = "credit_card";

        public static string GiftCardPayment { get; } = "gift_card";

        public static string SplitPayment { get; } = "gift_card,credit_card";
    }
}

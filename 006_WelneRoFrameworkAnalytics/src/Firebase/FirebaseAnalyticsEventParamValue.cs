/*
 * Holds the fixed strings written into Firebase event parameters, including the text booleans used
 * for flags and the payment kind labels; the split label is the gift card and credit card labels
 * joined by a comma.
 */
namespace WelneRo.Framework.Analytics.Firebase
{
    internal static class FirebaseAnalyticsEventParamValue
    {
        public static string EmptyValue { get; } = string.Empty;

        public static string True { get; } = "true";

        public static string False { get; } = "false";

        public static string Combo { get; } = "combo";

        public static string Choose2 { get; } = "choose2";

        public static string Regular { get; } = "regular";

        public static string BasketReview { get; } = "basket_review";

        public static string SpecialInstructions { get; } = "special_instructions";

        public static string CreditCardPayment { get; } = "credit_card";

        public static string GiftCardPayment { get; } = "gift_card";

        public static string SplitPayment { get; } = "gift_card,credit_card";
    }
}

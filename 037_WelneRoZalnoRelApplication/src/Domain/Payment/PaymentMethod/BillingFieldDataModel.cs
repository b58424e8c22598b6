/*
 * Builds name/value pairs for card fields. The constructor is private, so instances come only from
 * the two factory methods, and each one tags the value with a fixed key.
 */
namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    /// <summary>
    /// Represents payment field model in domain. Please use methods instead of direct construction of the object.
    /// </summary>
    public class BillingFieldDataModel
    {
        /// <summary>
        /// These are the same strings as the Number and Pin codes in BillingFieldInputName.
        /// </summary>
        private const string NumberKey = "number";
        private const string PinCodeKey = "pin";

        private BillingFieldDataModel()
        {
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public static BillingFieldDataModel CreateForCardNumber(string number)
        {
            return new BillingFieldDataModel()
            {
                Name = NumberKey,
                Value = number
            };
        }

        public static BillingFieldDataModel CreateForPinCode(string pinCode)
        {
            return new BillingFieldDataModel()
            {
                Name = PinCodeKey,
                Value = pinCode
            };
        }
    }
}

/*
 * Makes the name and value pairs for gift card fields: the card number under "number" and the PIN
 * under "pin". The constructor and setters are private, so these two factories are the only way to
 * create one.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingFieldDataModel
    {
        private const string NumberKey = "number";
        private const string PinCodeKey = "pin";

        private BillingFieldDataModel()
        {
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public static BillingFieldDataModel CreateForCardNumber(string number)
        {
            return new BillingFieldDataModel { Name = NumberKey, Value = number };
        }

        public static BillingFieldDataModel CreateForPinCode(string pinCode)
        {
            return new BillingFieldDataModel { Name = PinCodeKey, Value = pinCode };
        }
    }
}

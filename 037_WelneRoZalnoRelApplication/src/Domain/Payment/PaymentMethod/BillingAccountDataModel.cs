using WelneRo.ZalnoRel.Common.Utils;
using System.Collections.Generic;
using Newtonsoft.Json;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    /// <summary>
    /// Represents account model in domain. Please use methods instead of direct construction of the object.
    /// </summary>
    public class BillingAccountDataModel
    {
        /// <summary>
        /// The constructor is private, so instances come only from the factory methods.
        /// BillingFields starts empty, so it is never null, even for the card and saved-payment
        /// cases that do not set it.
        /// </summary>
        private BillingAccountDataModel()
        {
            BillingFields = new List<BillingFieldDataModel>();
        }

        public BillingMethodType BillingMethod { get; private set; }

        public decimal Amount { get; private set; }

        public double? TipPortion { get; private set; }

        public string CardNumber { get; private set; }

        public int? ExpirationYear { get; private set; }

        public int? ExpirationMonth { get; private set; }

        public string SecurityCode { get; private set; }

        public string StreetAddress { get; private set; }

        public string StreetAddress2 { get; private set; }

        public string City { get; private set; }

        public string State { get; private set; }

        public string Zip { get; private set; }

        public string Country { get; private set; }

        /// <summary>
        /// The flag is kept as text, because the factories store the result of bool.ToString(),
        /// which is "True" or "False".
        /// </summary>
        public string ShouldSave { get; private set; }

        public long? BillingAccountId { get; private set; }

        public long? BillingSchemeId { get; private set; }

        public IReadOnlyCollection<BillingFieldDataModel> BillingFields { get; private set; }

        /// <summary>
        /// Create account data model for new payment with gift card.
        /// Call it for adding gift card payment during the checkout
        /// </summary>
        /// <param name="billingSchemeId">Scheme of the gift card</param>
        /// <param name="cardNumber">Number of the gift card</param>
        /// <param name="pinCode">Pin code of the gift card</param>
        /// <param name="shouldSave">Should be save for the user on the server?</param>
        /// <param name="amount">Amount of the product with discount</param>
        /// <param name="tipPortion">Extra portion on the account to up the amount of this gift card</param>
        /// <returns>Initialized account model</returns>
        public static BillingAccountDataModel CreateForNewGiftCard(
            long billingSchemeId,
            string cardNumber,
            string pinCode,
            bool shouldSave,
            decimal amount,
            decimal tipPortion)
        {
            // Fails early on a blank card number or PIN, before any payment data is built.
            Guard.NotEmpty(cardNumber, nameof(cardNumber));
            Guard.NotEmpty(pinCode, nameof(pinCode));

            // Gift card details travel as named billing fields, not in CardNumber and
            // SecurityCode, and no address is set.
            return new BillingAccountDataModel()
            {
                BillingSchemeId = billingSchemeId,
                BillingMethod = BillingMethodType.GiftCard,
                ShouldSave = shouldSave.ToString(),
                Amount = amount,
                TipPortion = (double)tipPortion,
                BillingFields = new[]
                    {
                        BillingFieldDataModel.CreateForCardNumber(cardNumber),
                        BillingFieldDataModel.CreateForPinCode(pinCode),
                    },
            };
        }

        /// <summary>
        /// Create account data model for new payment with credit card.
        /// Call it for adding credit card payment during the checkout
        /// </summary>
        /// <param name="cardNumber">Credit card number</param>
        /// <param name="securityCode">CVV code of the card</param>
        /// <param name="expirationYear">Year when the card expires</param>
        /// <param name="expirationMonth">Month when the card expires</param>
        /// <param name="zip">Card zip/postal code</param>
        /// <param name="shouldSave">Should be save for the user on the server?</param>
        /// <param name="amount">Amount of the product with discount</param>
        /// <param name="tipPortion">Extra portion on the account to up the amount of this credit card</param>
        /// <returns>Initialized account model</returns>
        public static BillingAccountDataModel CreateForNewCreditCard(
            string cardNumber,
            string securityCode,
            int expirationYear,
            int expirationMonth,
            string zip,
            bool shouldSave,
            decimal amount,
            decimal tipPortion)
        {
            // The card number, CVV and ZIP must be present. The expiration values are not
            // range-checked here.
            Guard.NotEmpty(cardNumber, nameof(cardNumber));
            Guard.NotEmpty(securityCode, nameof(securityCode));
            Guard.NotEmpty(zip, nameof(zip));

            // Only the ZIP is set among the address fields. Street, city, state and country stay
            // null.
            return new BillingAccountDataModel()
            {
                BillingMethod = BillingMethodType.CreditCard,
                CardNumber = cardNumber,
                SecurityCode = securityCode,
                ExpirationYear = expirationYear,
                ExpirationMonth = expirationMonth,
                Zip = zip,
                ShouldSave = shouldSave.ToString(),
                Amount = amount,
                TipPortion = (double)tipPortion,
            };
        }

        /// <summary>
        /// Create account data model for existing payment method.
        /// Call it for adding the saved payment method to the cart during the checkout
        /// </summary>
        /// <param name="billingAccountId">Id of the saved billing account</param>
        /// <param name="amount">Amount of the product with discount</param>
        /// <param name="tipPortion">Extra portion on the account to up the amount of this payment</param>
        /// <returns>Initialized account model</returns>
        public static BillingAccountDataModel CreateForSavedPayment(
            long billingAccountId,
            decimal amount,
            decimal tipPortion)
        {
            // A saved account is referred to only by its id, with no card data or billing fields.
            return new BillingAccountDataModel()
            {
                BillingMethod = BillingMethodType.BillingAccount,
                BillingAccountId = billingAccountId,
                Amount = amount,
                TipPortion = (double)tipPortion,
            };
        }
    }
}

/*
 * Builds the request payload for paying with a new gift card, a new credit card or a saved
 * account. The constructor is private, so callers go through the three factories. Each factory
 * sets BillingMethod and Amount and fills only the fields its method needs.
 * BillingAccountDataModelExtensions.ToDto then copies every property into the transfer object.
 * Setters are private, so nothing outside the class can change an instance.
 */
using WelneRo.Framework.Core.Services.FreedomPay;
using System.Collections.Generic;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingAccountDataModel
    {
        private BillingAccountDataModel()
        {
            // Every instance starts with an empty field list, so the credit card and saved account
            // factories return an empty collection rather than null.
            this.BillingFields = new List<BillingFieldDataModel>();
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
        /// The factories store this as the text of bool.ToString(), which is "True" or "False".
        /// </summary>
        public string ShouldSave { get; private set; }

        public long? BillingAccountId { get; private set; }

        public long? BillingSchemeId { get; private set; }

        public IReadOnlyCollection<BillingFieldDataModel> BillingFields { get; private set; }

        public static BillingAccountDataModel CreateForNewGiftCard(long billingSchemeId, string cardNumber, string pinCode, bool shouldSave, decimal amount)
        {
            Guard.NotEmpty(cardNumber, "cardNumber");
            Guard.NotEmpty(pinCode, "pinCode");

            var model = new BillingAccountDataModel();

            model.BillingSchemeId = billingSchemeId;
            model.BillingMethod = BillingMethodType.GiftCard;
            model.ShouldSave = shouldSave.ToString();
            model.Amount = amount;
            // The card number comes first and the PIN second, under the keys "number" and "pin"
            // set by BillingFieldDataModel. This array replaces the empty list from the
            // constructor.
            model.BillingFields = new[]
            {
                BillingFieldDataModel.CreateForCardNumber(cardNumber),
                BillingFieldDataModel.CreateForPinCode(pinCode),
            };
            return model;
        }
        
        /// <summary>
        /// Unlike the gift card path, this puts the card details in top-level properties rather
        /// than in BillingFields, and it sets no billing scheme id. Year and month are stored as
        /// given, with no range check here.
        /// </summary>
        public static BillingAccountDataModel CreateForNewCreditCard(string cardNumber, string securityCode, int expirationYear, int expirationMonth, string zip, bool shouldSave, decimal amount)
        {
            Guard.NotEmpty(cardNumber, "cardNumber");
            Guard.NotEmpty(securityCode, "securityCode");
            Guard.NotEmpty(zip, "zip");

            return new BillingAccountDataModel
            {
                BillingMethod = BillingMethodType.CreditCard,
                CardNumber = cardNumber,
                SecurityCode = securityCode,
                ExpirationYear = expirationYear,
                ExpirationMonth = expirationMonth,
                Zip = zip,
                ShouldSave = shouldSave.ToString(),
                Amount = amount
            };
        }
        
        /// <summary>
        /// This refers to an account already on file by its id alone. No Guard check runs, so any
        /// id, zero included, is accepted.
        /// </summary>
        public static BillingAccountDataModel CreateForSavedPayment(long billingAccountId, decimal amount)
        {
            return new BillingAccountDataModel
            {
                BillingMethod = BillingMethodType.BillingAccount,
                BillingAccountId = billingAccountId,
                Amount = amount
            };
        }
    }
}

/*
 * Describes one saved billing account: its identity, its kind, its card details and its balance.
 * Every value is set once in the constructor except the balance. RefreshBalance can replace the
 * balance later, and any holder of the same instance then sees the new value.
 */
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingAccountModel
    {
        public BillingAccountModel(long id,
                                   BillingAccountType paymentType,
                                   BillingBalanceModel billingBalance,
                                   string cardSuffix,
                                   string cardType,
                                   string description,
                                   string expiration,
                                   bool isDefault,
                                   bool isRemovable)
        {
            this.Id = id;
            this.PaymentType = paymentType;
            this.BillingBalance = billingBalance;
            this.CardSuffix = cardSuffix;
            CardType = cardType;
            this.Description = description;
            this.Expiration = expiration;
            this.IsDefault = isDefault;
            this.IsRemovable = isRemovable;
        }

        public long Id { get; private set; }

        public BillingAccountType PaymentType { get; private set; }

        /// <summary>
        /// The only member that changes after construction. It holds whatever the caller passed,
        /// including null.
        /// </summary>
        public BillingBalanceModel BillingBalance { get; private set; }

        public string CardSuffix { get; private set; }

        public string CardType { get; private set; }

        public string Description { get; private set; }

        public string Expiration { get; private set; }

        public bool IsDefault { get; private set; }

        public bool IsRemovable { get; private set; }

        /// <summary>
        /// Replaces the stored balance object as a whole; no fields are merged.
        /// </summary>
        public void RefreshBalance(BillingBalanceModel billingBalance)
        {
            BillingBalance = billingBalance;
        }
    }
}

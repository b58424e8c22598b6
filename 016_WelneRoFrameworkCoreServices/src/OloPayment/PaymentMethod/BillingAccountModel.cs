/*
 * Holds one saved payment account for use inside the application, built by
 * BillingAccountExtensions.ToModel. All values are fixed at construction except the balance, which
 * RefreshBalance can replace.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingAccountModel
    {
        public BillingAccountModel(long id, BillingAccountType paymentType, BillingBalanceModel billingBalance, string cardSuffix, string cardType, string description, string expiration, bool isDefault, bool isRemovable)
        {
            Id = id;
            PaymentType = paymentType;
            BillingBalance = billingBalance;
            CardSuffix = cardSuffix;
            CardType = cardType;
            Description = description;
            Expiration = expiration;
            IsDefault = isDefault;
            IsRemovable = isRemovable;
        }

        public long Id { get; private set; }

        /// <summary>
        /// This is null when the source type code matched none of the BillingAccountType codes.
        /// </summary>
        public BillingAccountType PaymentType { get; private set; }

        public BillingBalanceModel BillingBalance { get; private set; }

        public string CardSuffix { get; private set; }
        
        public string CardType { get; private set; }
        
        public string Description { get; private set; }
        
        public string Expiration { get; private set; }
        
        public bool IsDefault { get; private set; }
        
        public bool IsRemovable { get; private set; }

        /// <summary>
        /// Replaces the balance in place, so every holder of this instance sees the new value.
        /// Passing null clears it.
        /// </summary>
        public void RefreshBalance(BillingBalanceModel billingBalance)
        {
            BillingBalance = billingBalance;
        }
    }
}

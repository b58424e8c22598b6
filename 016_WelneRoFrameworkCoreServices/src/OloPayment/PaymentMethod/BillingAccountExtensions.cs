/*
 * Converts a deserialized BillingAccount into the immutable BillingAccountModel. It resolves the
 * type code through BillingAccountType.Convert and maps the balance through
 * BillingBalanceExtensions.ToModel.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public static class BillingAccountExtensions
    {
        public static BillingAccountModel ToModel(this BillingAccount account)
        {
            return new BillingAccountModel(
                id: account.Id,
                paymentType: BillingAccountType.Convert(account.AccountType),
                billingBalance: account.Balance?.ToModel(),
                cardSuffix: account.CardSuffix,
                cardType: account.CardType,
                description: account.Description,
                expiration: account.Expiration,
                isDefault: account.IsDefault,
                isRemovable: account.IsRemovable
            );
        }
    }
}

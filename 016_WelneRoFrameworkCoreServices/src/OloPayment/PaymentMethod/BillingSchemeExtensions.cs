/*
 * Builds BillingSchemeModel from the JSON scheme. It resolves the type code through
 * BillingSchemeType.Convert and maps each field and account with its own ToModel. A null Fields or
 * Accounts array gives a null list, and an empty array gives an empty list.
 */
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public static class BillingSchemeExtensions
    {
        public static BillingSchemeModel ToModel(this BillingScheme billingScheme)
        {
            return new BillingSchemeModel(
                id: billingScheme.Id,
                name: billingScheme.Name,
                type: BillingSchemeType.Convert(billingScheme.Type),
                canCheckBalance: billingScheme.CanCheckBalance,
                supportsFullAddressCollection: billingScheme.SupportsFullAddressCollection,
                supportsSaveOnFile: billingScheme.SupportsSaveOnFile,
                fields: billingScheme.Fields?.Select(item => item.ToModel()).ToList(),
                accounts: billingScheme.Accounts?.Select(item => item.ToModel()).ToList());
        }
    }
}

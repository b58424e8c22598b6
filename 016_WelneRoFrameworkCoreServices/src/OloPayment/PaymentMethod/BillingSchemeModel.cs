/*
 * An immutable view of a payment scheme, built by BillingSchemeExtensions.ToModel.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingSchemeModel
    {
        /// <summary>
        /// The lists are kept by reference, not copied, so the read-only properties block changes
        /// only when made through them. Either list may also be null.
        /// </summary>
        public BillingSchemeModel(long id, string name, BillingSchemeType type, bool canCheckBalance, bool supportsFullAddressCollection, bool supportsSaveOnFile, List<BillingFieldInputModel> fields, List<BillingAccountModel> accounts)
        {
            Id = id;
            Name = name;
            Type = type;
            CanCheckBalance = canCheckBalance;
            SupportsFullAddressCollection = supportsFullAddressCollection;
            SupportsSaveOnFile = supportsSaveOnFile;
            Fields = fields;
            Accounts = accounts;
        }

        public long Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// This is null when the scheme type code is not one of the BillingSchemeType codes.
        /// </summary>
        public BillingSchemeType Type { get; private set; }

        public bool CanCheckBalance { get; private set; }

        public bool SupportsFullAddressCollection { get; private set; }

        public bool SupportsSaveOnFile { get; private set; }

        public IReadOnlyCollection<BillingFieldInputModel> Fields { get; private set; }

        public IReadOnlyCollection<BillingAccountModel> Accounts { get; private set; }
    }
}

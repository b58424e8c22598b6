/*
 * Describes one payment scheme: its type, what it supports, the input fields needed to add a new
 * account, and the accounts already saved under it. The constructor stores the given lists by
 * reference without copying them. Later changes the caller makes to those lists therefore show
 * through the read-only properties.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingSchemeModel
    {
        public BillingSchemeModel(
            long id,
            string name,
            BillingSchemeType type,
            bool canCheckBalance,
            bool supportsFullAddressCollection,
            bool supportsSaveOnFile,
            List<BillingFieldInputModel> fields,
            List<BillingAccountModel> accounts)
        {
            this.Id = id;
            this.Name = name;
            this.Type = type;
            this.CanCheckBalance = canCheckBalance;
            this.SupportsFullAddressCollection = supportsFullAddressCollection;
            this.SupportsSaveOnFile = supportsSaveOnFile;
            // Null lists stay null. No empty fallback is made here, unlike in the nutrition and
            // order types.
            this.Fields = fields;
            this.Accounts = accounts;
        }

        public long Id { get; private set; }

        public string Name { get; private set; }

        public BillingSchemeType Type { get; private set; }

        public bool CanCheckBalance { get; private set; }

        public bool SupportsFullAddressCollection { get; private set; }

        public bool SupportsSaveOnFile { get; private set; }

        public IReadOnlyCollection<BillingFieldInputModel> Fields { get; private set; }

        public IReadOnlyCollection<BillingAccountModel> Accounts { get; private set; }
    }
}

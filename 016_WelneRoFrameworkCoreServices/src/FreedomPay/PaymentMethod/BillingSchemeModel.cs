/*
 * Read-only form of a billing scheme, built by BillingSchemeExtensions.ToModel, exposing the
 * capability flags plus the input fields, saved accounts and settings as read-only collections.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingSchemeModel
	{
		public long Id
		{
			get;
			private set;
		}
		public string Name
		{
			get;
			private set;
		}
		public BillingSchemeType Type
		{
			get;
			private set;
		}
		public bool CanCheckBalance
		{
			get;
			private set;
		}
		public bool SupportsFullAddressCollection
		{
			get;
			private set;
		}
		public bool SupportsSaveOnFile
		{
			get;
			private set;
		}
		/// <summary>
		/// The lists passed in are stored without copying, so these collections are null when the
		/// JSON lacked them, and a caller still holding a list can change what is seen here.
		/// </summary>
		public IReadOnlyCollection<BillingFieldInputModel> Fields
		{
			get;
			private set;
		}
		public IReadOnlyCollection<BillingAccountModel> Accounts
		{
			get;
			private set;
		}
		public IReadOnlyCollection<BillingSettings> BillingSettings
		{
			get;
			private set;
		}

		public BillingSchemeModel(long id, string name, BillingSchemeType type, bool canCheckBalance, bool supportsFullAddressCollection, bool supportsSaveOnFile, List<BillingFieldInputModel> fields, List<BillingAccountModel> accounts, List<Core.Services.FreedomPay.PaymentMethod.BillingSettings> billingSettings)
		{
			Id = id;
			Name = name;
			Type = type;
			CanCheckBalance = canCheckBalance;
			SupportsFullAddressCollection = supportsFullAddressCollection;
			SupportsSaveOnFile = supportsSaveOnFile;
			Fields = fields;
			Accounts = accounts;
			BillingSettings = billingSettings;
		}
	}
}

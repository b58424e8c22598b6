/*
 * Immutable form of one billing input, built by BillingFieldInputExtensions.ToModel; the
 * constructor stores every value as given, with no range or null checks, so MinLength above
 * MaxLength or a null Type pass straight through.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingFieldInputModel
	{
		public BillingFieldInputName Name
		{
			get;
			private set;
		}
		public BillingFieldInputType Type
		{
			get;
			private set;
		}
		public string Label
		{
			get;
			private set;
		}
		public int MinLength
		{
			get;
			private set;
		}
		public int MaxLength
		{
			get;
			private set;
		}
		public bool IsMandatory
		{
			get;
			private set;
		}

		public BillingFieldInputModel(BillingFieldInputName name, BillingFieldInputType type, string label, int minLength, int maxLength, bool isMandatory)
		{
			Name = name;
			Type = type;
			Label = label;
			MinLength = minLength;
			MaxLength = maxLength;
			IsMandatory = isMandatory;
		}
	}
}

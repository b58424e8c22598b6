/*
 * Closed set of seven scheme-type codes, each a shared instance, so resolved types can be compared
 * by reference; Convert matches a JSON type string exactly and case-sensitively and returns null
 * for anything else.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingSchemeType
	{
		public static BillingSchemeType PayInStore { get; } = new BillingSchemeType("payinstore");

		public static BillingSchemeType CreditCard { get; } = new BillingSchemeType("creditcard");

		public static BillingSchemeType GiftCard { get; } = new BillingSchemeType("giftcard");

		public static BillingSchemeType External { get; } = new BillingSchemeType("external");

		public static BillingSchemeType Prepaid { get; } = new BillingSchemeType("prepaid");

		public static BillingSchemeType Apple { get; } = new BillingSchemeType("apple");

		public static BillingSchemeType Google { get; } = new BillingSchemeType("google");

		/// <summary>
		/// Must follow all seven instances, since static initializers run top to bottom; its order
		/// only sets which entry Convert checks first, and the codes are distinct.
		/// </summary>
		private static IReadOnlyCollection<BillingSchemeType> AllTypes
		{
			get;
			set;
		} = new BillingSchemeType[7]
		{
			PayInStore,
			CreditCard,
			GiftCard,
			External,
			Prepaid,
			Google,
			Apple
		};

		public string Code
		{
			get;
			private set;
		}

		private BillingSchemeType(string type)
		{
			Code = type;
		}

		public static BillingSchemeType Convert(string value)
		{
			return AllTypes.FirstOrDefault((BillingSchemeType item) => item.Code == value);
		}
	}
}

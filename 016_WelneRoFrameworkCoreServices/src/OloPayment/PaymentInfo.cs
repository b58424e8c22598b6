/*
 * Builds an immutable record of one order payment, which the order request builders read. Because
 * the constructor is private and every setter is private, a record can only come from the static
 * factories. Each factory runs its required arguments through Guard.NotEmpty, then sets
 * IsLoggedIn, PaymentType and only the fields that kind of payment uses; every other property
 * keeps its default of null, 0 or false. SubmitOrderRequest.CreateFromPaymentInfo branches on
 * IsLoggedIn and PaymentType to choose what it sends, and
 * SubmitOrderWithMultiplePaymentsRequest.CreateFromPaymentInfo reads BillingAccounts, so which
 * factory was used decides what a request carries.
 */
using WelneRo.Framework.Core.Services.FreedomPay;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.OloPayment
{
	public class PaymentInfo
	{
		/// <summary>
		/// Private so that no caller can build a record that skips the guards and field choices of
		/// the factories.
		/// </summary>
		private PaymentInfo()
		{
		}

		/// <summary>
		/// True for every User factory and false for every Guest factory; the request builders copy
		/// FirstName, LastName and Email only when this is false.
		/// </summary>
		public bool IsLoggedIn { get; private set; }

		/// <summary>
		/// The request builder compares this against CreditCard, GiftCard, DigitalWallet and
		/// BillingAccount to pick which card fields to copy.
		/// </summary>
		public BillingMethodType PaymentType { get; private set; }

		public string BasketId { get; private set; }

		/// <summary>
		/// Set by the gift card and digital payment factories; the request sends it as a string, so
		/// 42 becomes "42".
		/// </summary>
		public long BillingSchemeId { get; private set; }

		public string CardHolder { get; private set; }

		public string CardNumber { get; private set; }

		public string SecurityCode { get; private set; }

		public int ExpirationYear { get; private set; }

		public int ExpirationMonth { get; private set; }

		public string Zip { get; private set; }

		/// <summary>
		/// Sent as bool.ToString, giving "True" or "False"; every guest factory and both digital
		/// payment factories set it to false.
		/// </summary>
		public bool ShouldSave { get; private set; }

		public string FirstName { get; private set; }

		public string LastName { get; private set; }

		public string Email { get; private set; }

		public string ContactNumber { get; private set; }

		public string UserId { get; private set; }

		public string ExternalProvider { get; private set; }

		public string ExternalProviderAccessToken { get; private set; }

		/// <summary>
		/// Set only by CreateForUserWithSavedPayment; every other factory leaves it at 0.
		/// </summary>
		public long BillingAccountId { get; private set; }

		public string PinCode { get; private set; }

		/// <summary>
		/// Gift card factories store the card number entry first and the PIN entry second; digital
		/// payment factories store only a PIN entry.
		/// </summary>
		public BillingFieldDataModel[] BillingFields { get; private set; }

		/// <summary>
		/// Filled only by the two multiple-payments factories, and read by
		/// SubmitOrderWithMultiplePaymentsRequest.
		/// </summary>
		public BillingAccountDataModel[] BillingAccounts { get; private set; }
		public string CardType { get; private set; }

		public static PaymentInfo CreateForUserWithCreditCard(
			string basketId,
			string cardHolder,
			string cardNumber,
			string securityCode,
			int expirationYear,
			int expirationMonth,
			string zip,
			string userId,
			string externalProvider,
			string externalProviderAccessToken,
			bool shouldSave)
		{
			// The identity and card values a signed-in card payment needs are checked before
			// anything is built; cardHolder and the expiry numbers are not checked, so an empty
			// holder or month 0 passes through.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(cardNumber, nameof(cardNumber));
			Guard.NotEmpty(securityCode, nameof(securityCode));
			Guard.NotEmpty(zip, nameof(zip));
			Guard.NotEmpty(userId, nameof(userId));
			Guard.NotEmpty(externalProvider, nameof(externalProvider));
			Guard.NotEmpty(externalProviderAccessToken, nameof(externalProviderAccessToken));

			return new PaymentInfo
			{
				IsLoggedIn = true,
				BasketId = basketId,
				PaymentType = BillingMethodType.CreditCard,
				CardHolder = cardHolder,
				CardNumber = cardNumber,
				SecurityCode = securityCode,
				ExpirationYear = expirationYear,
				ExpirationMonth = expirationMonth,
				Zip = zip,
				UserId = userId,
				ExternalProvider = externalProvider,
				ExternalProviderAccessToken = externalProviderAccessToken,
				ShouldSave = shouldSave
			};
		}

		public static PaymentInfo CreateForUserWithGiftCard(
			string basketId,
			long billingSchemeId,
			string cardNumber,
			string pinCode,
			string userId,
			string externalProvider,
			string externalProviderAccessToken,
			bool shouldSave)
		{
			// The billingSchemeId argument is not checked, so 0 is accepted.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(cardNumber, nameof(cardNumber));
			Guard.NotEmpty(pinCode, nameof(pinCode));
			Guard.NotEmpty(userId, nameof(userId));
			Guard.NotEmpty(externalProvider, nameof(externalProvider));
			Guard.NotEmpty(externalProviderAccessToken, nameof(externalProviderAccessToken));

			// The card number and PIN are stored twice, once in their own properties and once as
			// billing field entries.
			BillingFieldDataModel[] billingFields = new BillingFieldDataModel[]
			{
				BillingFieldDataModel.CreateForCardNumber(cardNumber),
				BillingFieldDataModel.CreateForPinCode(pinCode)
			};

			return new PaymentInfo
			{
				IsLoggedIn = true,
				BasketId = basketId,
				BillingSchemeId = billingSchemeId,
				PaymentType = BillingMethodType.GiftCard,
				CardNumber = cardNumber,
				PinCode = pinCode,
				UserId = userId,
				ExternalProvider = externalProvider,
				ExternalProviderAccessToken = externalProviderAccessToken,
				ShouldSave = shouldSave,
				BillingFields = billingFields
			};
		}

		public static PaymentInfo CreateForGuestWithCreditCard(
			string basketId,
			string cardHolder,
			string cardNumber,
			string securityCode,
			int expirationYear,
			int expirationMonth,
			string zip,
			string firstName,
			string lastName,
			string email,
			string contactNumber)
		{
			// A guest supplies name, email and contact number in place of a user id and an
			// external provider token.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(cardNumber, nameof(cardNumber));
			Guard.NotEmpty(securityCode, nameof(securityCode));
			Guard.NotEmpty(zip, nameof(zip));
			Guard.NotEmpty(firstName, nameof(firstName));
			Guard.NotEmpty(lastName, nameof(lastName));
			Guard.NotEmpty(email, nameof(email));
			Guard.NotEmpty(contactNumber, nameof(contactNumber));

			return new PaymentInfo
			{
				IsLoggedIn = false,
				BasketId = basketId,
				PaymentType = BillingMethodType.CreditCard,
				CardHolder = cardHolder,
				CardNumber = cardNumber,
				SecurityCode = securityCode,
				ExpirationYear = expirationYear,
				ExpirationMonth = expirationMonth,
				Zip = zip,
				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber,
				ShouldSave = false // Guests never are able to save cards
			};
		}

		public static PaymentInfo CreateForGuestWithGiftCard(
			string basketId,
			long billingSchemeId,
			string cardNumber,
			string pinCode,
			string firstName,
			string lastName,
			string email,
			string contactNumber)
		{
			// The card number and PIN are checked, but they are stored only inside BillingFields;
			// CardNumber and PinCode stay null.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(cardNumber, nameof(cardNumber));
			Guard.NotEmpty(pinCode, nameof(pinCode));
			Guard.NotEmpty(firstName, nameof(firstName));
			Guard.NotEmpty(lastName, nameof(lastName));
			Guard.NotEmpty(email, nameof(email));
			Guard.NotEmpty(contactNumber, nameof(contactNumber));

			BillingFieldDataModel[] billingFields = new BillingFieldDataModel[]
			{
				BillingFieldDataModel.CreateForCardNumber(cardNumber),
				BillingFieldDataModel.CreateForPinCode(pinCode)
			};

			return new PaymentInfo
			{
				IsLoggedIn = false,
				BasketId = basketId,
				BillingSchemeId = billingSchemeId,
				PaymentType = BillingMethodType.GiftCard,
				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber,
				ShouldSave = false, // Guests never are able to save cards
				BillingFields = billingFields
			};
		}

		public static PaymentInfo CreateForUserWithSavedPayment(
			string basketId,
			string userId,
			long billingAccountId,
			string externalProvider,
			string externalProviderAccessToken)
		{
			// The saved account is identified by billingAccountId alone, and because it is a long
			// and not checked, 0 is accepted.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(userId, nameof(userId));
			Guard.NotEmpty(externalProvider, nameof(externalProvider));
			Guard.NotEmpty(externalProviderAccessToken, nameof(externalProviderAccessToken));

			return new PaymentInfo
			{
				IsLoggedIn = true,
				BasketId = basketId,
				PaymentType = BillingMethodType.BillingAccount,
				UserId = userId,
				BillingAccountId = billingAccountId,
				ExternalProvider = externalProvider,
				ExternalProviderAccessToken = externalProviderAccessToken
			};
		}

		public static PaymentInfo CreateForGuestWithDigitalPayment(string basketId,
			long billingSchemeId,
			string cardNumber,
			string cardType,
			string pinCode,
			string firstName,
			string lastName,
			string email,
			string contactNumber,
			bool shouldSave, //shouldSave is always false for guest
			string token)
		{
			// A digital wallet payment keeps the card number in CardNumber, and the request sends
			// it as cardlastfour; the token is stored in ExternalProviderAccessToken and sent as
			// token.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(cardNumber, nameof(cardNumber));
			Guard.NotEmpty(cardType, nameof(cardType));
			Guard.NotEmpty(pinCode, nameof(pinCode));
			Guard.NotEmpty(firstName, nameof(firstName));
			Guard.NotEmpty(lastName, nameof(lastName));
			Guard.NotEmpty(email, nameof(email));
			Guard.NotEmpty(contactNumber, nameof(contactNumber));
			Guard.NotNull(shouldSave, nameof(shouldSave));

			BillingFieldDataModel[] billingFields = new BillingFieldDataModel[]
			{
			BillingFieldDataModel.CreateForPinCode(pinCode)
			};

			return new PaymentInfo
			{
				IsLoggedIn = false,
				BasketId = basketId,
				BillingSchemeId = billingSchemeId,
				CardType = cardType,
				PaymentType = BillingMethodType.DigitalWallet,
				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber,
				ShouldSave = false, // Guests never are able to save cards
				BillingFields = billingFields,
				ExternalProviderAccessToken = token,
				Zip = pinCode,
				CardNumber = cardNumber,
			};
		}

		public static PaymentInfo CreateForUserWithDigitalPayment(
			string basketId,
			long billingSchemeId,
			string cardNumber,
			string cardType,
			string pinCode,
			string firstName,
			string lastName,
			string email,
			string contactNumber,
			bool shouldSave,
			string token)
		{
			// This is the same mapping as the guest digital payment, except that IsLoggedIn is
			// true; no UserId or ExternalProvider is stored.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(cardNumber, nameof(cardNumber));
			Guard.NotEmpty(cardType, nameof(cardType));
			Guard.NotEmpty(pinCode, nameof(pinCode));
			Guard.NotEmpty(firstName, nameof(firstName));
			Guard.NotEmpty(lastName, nameof(lastName));
			Guard.NotEmpty(email, nameof(email));
			Guard.NotEmpty(contactNumber, nameof(contactNumber));
			Guard.NotNull(shouldSave, nameof(shouldSave));

			BillingFieldDataModel[] billingFields = new BillingFieldDataModel[]
			{
			BillingFieldDataModel.CreateForPinCode(pinCode)
			};

			return new PaymentInfo
			{
				IsLoggedIn = true,
				BasketId = basketId,
				BillingSchemeId = billingSchemeId,
				CardType = cardType,
				PaymentType = BillingMethodType.DigitalWallet,
				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber,
				ShouldSave = false,
				BillingFields = billingFields,
				ExternalProviderAccessToken = token,
				Zip = pinCode,
				CardNumber = cardNumber,
			};
		}

		// Guest
		public static PaymentInfo CreateForGuestWithMultiplePayments(string basketId, string firstName, string lastName, string email, string contactNumber, BillingAccountDataModel[] billingAccounts)
		{
			// The billingAccounts array goes through Guard.NotEmpty like the strings, and it is
			// kept as the same array reference rather than copied.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(firstName, nameof(firstName));
			Guard.NotEmpty(lastName, nameof(lastName));
			Guard.NotEmpty(email, nameof(email));
			Guard.NotEmpty(contactNumber, nameof(contactNumber));
			Guard.NotEmpty(billingAccounts, nameof(billingAccounts));

			return new PaymentInfo
			{
				IsLoggedIn = false,
				BasketId = basketId,
				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber,
				BillingAccounts = billingAccounts
			};
		}

		// User
		public static PaymentInfo CreateForUserWithMultiplePayments(string basketId, string userId, string externalProvider, string externalProviderAccessToken, BillingAccountDataModel[] billingAccounts)
		{
			// Unlike the guest variant, this sets PaymentType to BillingAccount alongside the
			// account list.
			Guard.NotEmpty(basketId, nameof(basketId));
			Guard.NotEmpty(userId, nameof(userId));
			Guard.NotEmpty(externalProvider, nameof(externalProvider));
			Guard.NotEmpty(externalProviderAccessToken, nameof(externalProviderAccessToken));
			Guard.NotEmpty(billingAccounts, nameof(billingAccounts));


			return new PaymentInfo
			{
				IsLoggedIn = true,
				BasketId = basketId,
				PaymentType = BillingMethodType.BillingAccount,
				UserId = userId,
				ExternalProvider = externalProvider,
				ExternalProviderAccessToken = externalProviderAccessToken,
				BillingAccounts = billingAccounts
			};
		}
	}
}

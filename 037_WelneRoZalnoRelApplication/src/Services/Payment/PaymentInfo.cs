/*
 * Builds payment requests for a basket through static factory methods, one per mix of signed-in
 * user or guest with credit card, gift card, saved account or several accounts. Each factory
 * checks its required arguments with Guard.NotEmpty, then fills only the properties that path uses
 * in an object initializer. All others keep their defaults, so readers must pick the properties
 * that match PaymentType and IsLoggedIn. Setters and the constructor are private, so a factory is
 * the only way to get an instance.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
	public class PaymentInfo
	{
		/// <summary>
		/// Private so that every instance comes from a factory below, which sets the related
		/// properties together.
		/// </summary>
		private PaymentInfo()
		{
			
		}

		/// <summary>
		/// True from the four user factories, false from the three guest ones.
		/// </summary>
		public bool IsLoggedIn { get; private set; }
		/// <summary>
		/// Factories set CreditCard, GiftCard or BillingAccount; one guest path leaves it null.
		/// </summary>
		public BillingMethodType PaymentType { get; private set; }

		public string BasketId { get; private set; }

		/// <summary>
		/// Only the gift card factories set this; every other path leaves it 0.
		/// </summary>
		public long BillingSchemeId { get; private set; }

		public string CardHolder { get; private set; }
		public string CardNumber { get; private set; }
		public string SecurityCode { get; private set; }
		public int ExpirationYear { get; private set; }
		public int ExpirationMonth { get; private set; }

		public string Zip { get; private set; }
		public bool ShouldSave { get; private set; }

		public string FirstName { get; private set; }
		public string LastName { get; private set; }
		public string Email { get; private set; }
		public string ContactNumber { get; private set; }

		public string UserId { get; private set; }
		public string ExternalProvider { get; private set; }
		public string ExternalProviderAccessToken { get; private set; }
		/// <summary>
		/// Set only by CreateForUserWithSavedPayment; 0 elsewhere.
		/// </summary>
		public long BillingAccountId { get; private set; }

		public string PinCode { get; private set; }

		/// <summary>
		/// Built only by the gift card factories, holding the card number first and then the PIN as
		/// field models.
		/// </summary>
		public BillingFieldDataModel[] BillingFields { get; private set; }

		/// <summary>
		/// Set only by the two multiple-payment factories, which check it with Guard.NotEmpty.
		/// </summary>
		public BillingAccountDataModel[] BillingAccounts { get; private set; }

		/// <summary>
		/// Signed-in card payment. Card details, user identity and provider token are checked, but
		/// card holder and contact fields are not. The expiry numbers pass through without range
		/// checks, and ShouldSave comes from the caller.
		/// </summary>
		public static PaymentInfo CreateForUserWithCreditCard(string basketId, string cardHolder, string cardNumber, string securityCode, int expirationYear, int expirationMonth, string zip, string userId, string externalProvider, string externalProviderAccessToken, bool shouldSave, string firstName, string lastName, string email, string contactNumber)
		{
			Guard.NotEmpty(basketId, "basketId");
			Guard.NotEmpty(cardNumber, "cardNumber");
			Guard.NotEmpty(securityCode, "securityCode");
			Guard.NotEmpty(zip, "zip");
			Guard.NotEmpty(userId, "userId");
			Guard.NotEmpty(externalProvider, "externalProvider");
			Guard.NotEmpty(externalProviderAccessToken, "externalProviderAccessToken");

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
				ShouldSave = shouldSave,

				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber
			};
		}

		/// <summary>
		/// Signed-in gift card payment. The card number and PIN are stored both in their own
		/// properties and as BillingFields entries, alongside the billing scheme id, which is not
		/// checked.
		/// </summary>
		public static PaymentInfo CreateForUserWithGiftCard(string basketId, long billingSchemeId, string cardNumber, string pinCode, string userId, string externalProvider, string externalProviderAccessToken, bool shouldSave, string firstName, string lastName, string email, string contactNumber)
		{
			Guard.NotEmpty(basketId, "basketId");
			Guard.NotEmpty(cardNumber, "cardNumber");
			Guard.NotEmpty(pinCode, "pinCode");
			Guard.NotEmpty(userId, "userId");
			Guard.NotEmpty(externalProvider, "externalProvider");
			Guard.NotEmpty(externalProviderAccessToken, "externalProviderAccessToken");

		    var billingFields = new[]
		    {
		        BillingFieldDataModel.CreateForCardNumber(cardNumber),
		        BillingFieldDataModel.CreateForPinCode(pinCode),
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

				BillingFields = billingFields,

				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber
			};
		}

		/// <summary>
		/// Guest card payment. With no user identity, the four contact fields become required
		/// instead. ShouldSave is fixed at false, and there is no parameter for it.
		/// </summary>
		public static PaymentInfo CreateForGuestWithCreditCard(string basketId, string cardHolder, string cardNumber, string securityCode, int expirationYear, int expirationMonth, string zip, string firstName, string lastName, string email, string contactNumber)
		{
			Guard.NotEmpty(basketId, "basketId");
			Guard.NotEmpty(cardNumber, "cardNumber");
			Guard.NotEmpty(securityCode, "securityCode");
			Guard.NotEmpty(zip, "zip");

			Guard.NotEmpty(firstName, "firstName");
			Guard.NotEmpty(lastName, "lastName");
			Guard.NotEmpty(email, "email");
			Guard.NotEmpty(contactNumber, "contactNumber");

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

				ShouldSave = false
			};
		}

		/// <summary>
		/// Guest gift card payment: contact fields are required and ShouldSave is fixed at false.
		/// </summary>
		public static PaymentInfo CreateForGuestWithGiftCard(string basketId, long billingSchemeId, string cardNumber, string pinCode, string firstName, string lastName, string email, string contactNumber)
		{
			Guard.NotEmpty(basketId, "basketId");
			Guard.NotEmpty(cardNumber, "cardNumber");
			Guard.NotEmpty(pinCode, "pinCode");

			Guard.NotEmpty(firstName, "firstName");
			Guard.NotEmpty(lastName, "lastName");
			Guard.NotEmpty(email, "email");
			Guard.NotEmpty(contactNumber, "contactNumber");

            var billingFields = new[]
            {
                BillingFieldDataModel.CreateForCardNumber(cardNumber),
                BillingFieldDataModel.CreateForPinCode(pinCode),
            };

            // Unlike the signed-in gift card path, CardNumber and PinCode stay null here; the
            // values reach the result only through BillingFields.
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

				ShouldSave = false,

				BillingFields = billingFields,
            };
		}

		/// <summary>
		/// Saved-account payment for a signed-in user. Only identity and provider token are
		/// checked, and billingAccountId is taken as given. Card, scheme and BillingFields stay at
		/// their defaults.
		/// </summary>
		public static PaymentInfo CreateForUserWithSavedPayment(string basketId, string userId, long billingAccountId, string externalProvider, string externalProviderAccessToken, string firstName, string lastName, string email, string contactNumber)
		{
			Guard.NotEmpty(basketId, "basketId");
			Guard.NotEmpty(userId, "userId");
			Guard.NotEmpty(externalProvider, "externalProvider");
			Guard.NotEmpty(externalProviderAccessToken, "externalProviderAccessToken");

			return new PaymentInfo
			{
				IsLoggedIn = true,
				BasketId = basketId,

				PaymentType = BillingMethodType.BillingAccount,

				UserId = userId,
				BillingAccountId = billingAccountId,

				ExternalProvider = externalProvider,
				ExternalProviderAccessToken = externalProviderAccessToken,

				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber
			};
		}

		/// <summary>
		/// Guest payment split over several accounts. Contact fields and the billingAccounts array
		/// are checked, and no user identity or provider data is set.
		/// </summary>
		public static PaymentInfo CreateForGuestWithMultiplePayments(string basketId, string firstName, string lastName, string email, string contactNumber, BillingAccountDataModel[] billingAccounts)
		{
			Guard.NotEmpty(basketId, "basketId");

			Guard.NotEmpty(firstName, "firstName");
			Guard.NotEmpty(lastName, "lastName");
			Guard.NotEmpty(email, "email");
			Guard.NotEmpty(contactNumber, "contactNumber");

			Guard.NotEmpty(billingAccounts, "billingAccounts");

			// PaymentType is not assigned, so it stays null for this path; the per-account data
			// lives in BillingAccounts.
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

		/// <summary>
		/// Signed-in payment split over several accounts. It reports BillingAccount as PaymentType,
		/// like the saved-account path, but carries the accounts array rather than one
		/// BillingAccountId. Contact fields are not checked.
		/// </summary>
		public static PaymentInfo CreateForUserWithMultiplePayments(string basketId, string userId, string externalProvider, string externalProviderAccessToken, string firstName, string lastName, string email, string contactNumber, BillingAccountDataModel[] billingAccounts)
		{
			Guard.NotEmpty(basketId, "basketId");
			Guard.NotEmpty(userId, "userId");
			Guard.NotEmpty(externalProvider, "externalProvider");
			Guard.NotEmpty(externalProviderAccessToken, "externalProviderAccessToken");

			Guard.NotEmpty(billingAccounts, "billingAccounts");

			return new PaymentInfo
			{
				IsLoggedIn = true,
				BasketId = basketId,

				PaymentType = BillingMethodType.BillingAccount,
				
				UserId = userId,
				ExternalProvider = externalProvider,
				ExternalProviderAccessToken = externalProviderAccessToken,

			    BillingAccounts = billingAccounts,

				FirstName = firstName,
				LastName = lastName,
				Email = email,
				ContactNumber = contactNumber,
			};
		}
	}

}

/*
 * Bundles a user's credit card and gift card item view models with the default card of each kind,
 * all set once by the constructor.
 */
using System.Collections.Generic;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account.PaymentOptions
{
    public class BillingAccountsInfo
    {
        /// <summary>
        /// Keeps the passed lists by reference without copying or null checks, so later changes to
        /// those lists show through the read-only collections.
        /// </summary>
        public BillingAccountsInfo(List<CreditCardItemViewModel> creditCards, List<GiftCardItemViewModel> giftCards, CreditCardItemViewModel defaultCreditCard, GiftCardItemViewModel defaultGiftCard)
        {
            CreditCards = creditCards;
            GiftCards = giftCards;
            DefaultCreditCard = defaultCreditCard;
            DefaultGiftCard = defaultGiftCard;
        }

        public IReadOnlyCollection<CreditCardItemViewModel> CreditCards { get; private set; }

        public IReadOnlyCollection<GiftCardItemViewModel> GiftCards { get; private set; }

        public CreditCardItemViewModel DefaultCreditCard { get; private set; }

        public GiftCardItemViewModel DefaultGiftCard { get; private set; }
    }
}

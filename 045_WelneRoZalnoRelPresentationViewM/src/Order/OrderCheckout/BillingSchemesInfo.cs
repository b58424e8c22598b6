/*
 * Collects, in one object, the billing schemes, the credit and gift card lists and the default
 * card of each kind handed to the constructor. Every property is set once there, and its private
 * setter keeps it from changing outside this class. No argument is checked, so a null passed in
 * stays null in the matching property.
 */
using System.Collections.Generic;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;


namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class BillingSchemesInfo
    {
        public BillingSchemesInfo(
            IReadOnlyCollection<BillingSchemeModel> supportedBillingSchemes,
            BillingSchemeModel creditCardBillingScheme,
            BillingSchemeModel giftCardBillingScheme,
            List<CreditCardItemViewModel> creditCards,
            List<GiftCardItemViewModel> giftCards,
            CreditCardItemViewModel defaultCreditCard,
            GiftCardItemViewModel defaultGiftCard)
        {
            SupportedBillingSchemes = supportedBillingSchemes;
            CreditCardBillingScheme = creditCardBillingScheme;
            GiftCardBillingScheme = giftCardBillingScheme;
            // The caller's List is stored by reference and exposed as IReadOnlyCollection, so
            // anyone still holding that list can change what CreditCards and GiftCards show.
            CreditCards = creditCards;
            GiftCards = giftCards;
            DefaultCreditCard = defaultCreditCard;
            DefaultGiftCard = defaultGiftCard;
        }

        public IReadOnlyCollection<BillingSchemeModel> SupportedBillingSchemes { get; private set; }

        public BillingSchemeModel CreditCardBillingScheme { get; private set; }

        public BillingSchemeModel GiftCardBillingScheme { get; private set; }

        public IReadOnlyCollection<CreditCardItemViewModel> CreditCards { get; private set; }

        public IReadOnlyCollection<GiftCardItemViewModel> GiftCards { get; private set; }

        public CreditCardItemViewModel DefaultCreditCard { get; private set; }

        public GiftCardItemViewModel DefaultGiftCard { get; private set; }
    }
}

/*
 * View model for one credit-card row in a payment method list. It is built either from a billing
 * account through the base constructors, or from a newly entered CardInfo plus an interactor; only
 * that second path sets CardInfo, so IsNewCard is true only for it until ClearCardInfo resets
 * CardInfo to null. The replace command hands the billing account to the interactor. The select
 * command resets every saved and new card on BillingAccountInfo to Default and then marks this row
 * Selected.
 */
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Presentation.Views.PaymentMethods;
using FlexiMvvm.Commands;
using System;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class CreditCardPaymentMethodItemViewModel : PaymentMethodItemViewModel
    {
        private readonly IPaymentMethodInteractor _paymentMethodInteraction;
        private CardInfo _cardInfo;

        public CreditCardPaymentMethodItemViewModel(BillingAccountModel paymentMethod) : base(paymentMethod)
        {
            PaymentMethodTypeImage = "CreditCard";
        }

        public CreditCardPaymentMethodItemViewModel(WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod.BillingAccountModel paymentMethod) : base(paymentMethod)
        {
        }

        /// <summary>
        /// Path for a card the user has just entered: it is marked removable and keeps the
        /// interactor that the replace command needs.
        /// </summary>
        public CreditCardPaymentMethodItemViewModel(CardInfo cardInfo, IPaymentMethodInteractor paymentMethodInteraction)
        {
            CardInfo = cardInfo;
            PaymentType = BillingAccountType.CreditCard;
            CardNumber = Domain.Utils.CardFormatter.SecureCardNumberFormat(cardInfo.FormattedCardNumber);
            IsRemovable = true;
            CardProvider = cardInfo.ProviderName;
            AccessibilityDecorator = new PaymentMethodItemAccessibilityDecorator(this);
            _paymentMethodInteraction = paymentMethodInteraction;
            PaymentMethodTypeImage = "CreditCard";
        }

        public CardInfo CardInfo
        {
            get => _cardInfo;

            set
            {
                // The guard skips notifications when the value is unchanged; IsNewCard is raised
                // too because it is computed from CardInfo.
                if (Equals(_cardInfo, value)) return;
                _cardInfo = value;
                RaisePropertyChanged(nameof(IsNewCard));
                RaisePropertyChanged(nameof(CardInfo));
            }
        }

        public bool IsNewCard => CardInfo != null;

        public Command ReplaceCardCommand => CommandProvider.Get(ReplaceCardMethod);

        public Command SelectCreditCardCommand => CommandProvider.Get(SelectCreditCard);

        private async void ReplaceCardMethod()
        {
            // The interactor is only set by the CardInfo constructor, so on rows built from a
            // billing account this command does nothing.
            if (_paymentMethodInteraction != null)
            {
                await _paymentMethodInteraction.AddOrReplaceCreditCardAsync(BillingAccountInfo, false);
            }
        }

		private async void SelectCreditCard()
        {
            // Resetting both lists before the final assignment means that, if this row is in one
            // of them, it ends up Selected rather than Default.
            if (BillingAccountInfo != null)
            {
                foreach (var creditCard in BillingAccountInfo.SavedCards)
                {
                    creditCard.CreditCardItemState = PaymentMethodItemState.Default;
                }

                foreach (var creditCard in BillingAccountInfo.NewCards)
                {
                    creditCard.CreditCardItemState = PaymentMethodItemState.Default;
                }
            }

            CreditCardItemState = PaymentMethodItemState.Selected;
        }

        public void ClearCardInfo()
        {
            CardInfo = null;
        }
    }
}

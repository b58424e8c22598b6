/*
 * Represents one credit card in a payment-method list, built either from a saved billing account
 * or from newly entered card info. Each constructor copies its source's fields into notifying
 * properties and masks the number with CardFormatter.SecureCardNumberFormat. Setters ignore
 * unchanged values. Setters that feed derived properties also notify those: CardInfo notifies
 * IsNewCard, and CardNumber and IsSelected notify DisplayName. After construction only IsSelected
 * is settable from outside, and ClearCardInfo is the one other way to change state.
 */
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using System;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods
{
    public class CreditCardItemViewModel : ViewModel
    {
        /// <summary>
        /// Each constructor fills exactly one of _cardInfo and _billingAccount; the other stays
        /// null.
        /// </summary>
        private CardInfo _cardInfo;
        private BillingAccountModel _billingAccount;
        private BillingAccountType _paymentType;
        private string _cardNumber;
        private bool _isRemovable;
        private bool _isDefault;
        private bool _isSelected;
        private string _cardProvider;

        /// <summary>
        /// paymentMethod is dereferenced, so it must not be null. CardInfo is left null here, which
        /// makes IsNewCard false for saved accounts.
        /// </summary>
        public CreditCardItemViewModel(BillingAccountModel paymentMethod)
        {
            BillingAccount = paymentMethod;
            PaymentType = paymentMethod.PaymentType;
            CardNumber = CardFormatter.SecureCardNumberFormat(paymentMethod.CardSuffix);
            IsRemovable = paymentMethod.IsRemovable;
            IsDefault = paymentMethod.IsDefault;
            CardProvider = paymentMethod.CardType;
        }

        /// <summary>
        /// A new card is always typed CreditCard and marked removable. IsDefault stays false and
        /// BillingAccount stays null.
        /// </summary>
        public CreditCardItemViewModel(CardInfo cardInfo)
        {
            CardInfo = cardInfo;
            PaymentType = BillingAccountType.CreditCard;
            // A new card masks FormattedCardNumber while a saved one masks CardSuffix, but both go
            // through the same formatter.
            CardNumber = CardFormatter.SecureCardNumberFormat(cardInfo.FormattedCardNumber);
            IsRemovable = true;
            CardProvider = cardInfo.ProviderName;
        }

        public CardInfo CardInfo
        {
            get => _cardInfo;
            private set
            {
                if (Equals(_cardInfo, value))
                {
                    return;
                }

                _cardInfo = value;
                // IsNewCard is computed from CardInfo, so it is announced together with it.
                RaisePropertyChanged(nameof(IsNewCard));
                RaisePropertyChanged(nameof(CardInfo));
            }
        }

        public BillingAccountModel BillingAccount
        {
            get => _billingAccount;
            private set
            {
                if (Equals(_billingAccount, value))
                {
                    return;
                }

                _billingAccount = value;
                RaisePropertyChanged(nameof(BillingAccount));
            }
        }

        public BillingAccountType PaymentType
        {
            get => _paymentType;
            private set
            {
                if (Equals(_paymentType, value))
                {
                    return;
                }

                _paymentType = value;
                RaisePropertyChanged(nameof(PaymentType));
            }
        }

        public string CardNumber
        {
            get => _cardNumber;
            private set
            {
                // Ordinal comparison means any change in characters or case counts as a change.
                if (string.Equals(_cardNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cardNumber = value;
                // DisplayName embeds CardNumber, so the accessibility text is refreshed too.
                RaisePropertyChanged(nameof(DisplayName));
                RaisePropertyChanged(nameof(CardNumber));
            }
        }

        public bool IsRemovable
        {
            get => _isRemovable;
            private set
            {
                if (_isRemovable == value)
                {
                    return;
                }

                _isRemovable = value;
                RaisePropertyChanged(nameof(IsRemovable));
            }
        }

        public bool IsDefault
        {
            get => _isDefault;
            private set
            {
                if (_isDefault == value)
                {
                    return;
                }

                _isDefault = value;
                RaisePropertyChanged(nameof(IsDefault));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                // DisplayName switches between its checked and unchecked wording, so it must be
                // re-read when selection changes.
                RaisePropertyChanged(nameof(DisplayName));
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public string CardProvider
        {
            get => _cardProvider;
            private set
            {
                if (string.Equals(_cardProvider, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cardProvider = value;
                RaisePropertyChanged(nameof(CardProvider));
            }
        }

        public bool IsNewCard => CardInfo != null;

        /// <summary>
        /// The accessibility label puts the masked number into the unchecked format. When selected,
        /// it uses the checked format and appends a newline and the selected hint.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (!IsSelected)
                {
                    return string.Format(Strings.Accessibility_PaymentMethods_CreditCard_Unchecked_State_Format_Text, CardNumber);
                }

                return string.Format(Strings.Accessibility_PaymentMethods_CreditCard_Checked_State_Format_Text, CardNumber) +
                       Environment.NewLine +
                       Strings.Accessibility_Selected_Hint_Text;
            }
        }

        /// <summary>
        /// This turns IsNewCard false but leaves BillingAccount as it is. For a card built from
        /// CardInfo, both end up null.
        /// </summary>
        public void ClearCardInfo()
        {
            CardInfo = null;
        }
    }
}

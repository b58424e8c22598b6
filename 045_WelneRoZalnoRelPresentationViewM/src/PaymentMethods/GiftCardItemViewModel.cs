/*
 * Represents a gift card in a payment-method list, built from a saved billing account or from new
 * GiftCardInfo, and shows its balance. The constructors copy their source into notifying
 * properties and pass the balance to FormatBalance, which keeps Balance and FormattedBalance in
 * step. The third constructor runs the account constructor and then starts a fire-and-forget
 * refresh through a supplied delegate. On success, SetBalance updates the billing account and then
 * the shown balance; on failure, the text becomes a dash and the error is logged. DisplayName
 * combines the masked number with the formatted balance and is re-announced whenever either one or
 * the selection changes.
 */
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Logging;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods
{
    public class GiftCardItemViewModel : ViewModel
    {
        /// <summary>
        /// One logger is shared by all instances, and it is used only when a balance refresh fails.
        /// </summary>
        private static readonly ILogger Logger = FrameworkLogging.LoggerFactory.CreateLogger<GiftCardItemViewModel>();

        private GiftCardInfo _cardInfo;
        private BillingAccountModel _billingAccount;
        private BillingAccountType _paymentType;
        private string _cardNumber;
        private double? _balance;
        private string _formattedBalance;
        private bool _isRemovable;
        private bool _isDefault;
        private bool _isSelected;

        /// <summary>
        /// paymentMethod must not be null, but BillingBalance may be; in that case both balance
        /// properties stay unset.
        /// </summary>
        public GiftCardItemViewModel(BillingAccountModel paymentMethod)
        {
            BillingAccount = paymentMethod;
            PaymentType = paymentMethod.PaymentType;
            CardNumber = CardFormatter.SecureCardNumberFormat(paymentMethod.CardSuffix);
            IsRemovable = paymentMethod.IsRemovable;
            IsDefault = paymentMethod.IsDefault;
            FormatBalance(paymentMethod.BillingBalance?.Balance);
        }

        /// <summary>
        /// A new card is typed GiftCard and marked removable, while BillingAccount stays null.
        /// </summary>
        public GiftCardItemViewModel(GiftCardInfo cardInfo)
        {
            CardInfo = cardInfo;
            PaymentType = BillingAccountType.GiftCard;
            CardNumber = CardFormatter.SecureCardNumberFormat(cardInfo.SecureCardNumber);
            IsRemovable = true;
            FormatBalance(cardInfo.Balance);
        }

        /// <summary>
        /// The call chains to the account constructor first, so BillingAccount is set before the
        /// refresh reads it in SetBalance and in the error log. Because RefreshBalance is async
        /// void, this constructor returns before the refresh finishes, and the properties may
        /// change later.
        /// </summary>
        public GiftCardItemViewModel(BillingAccountModel paymentMethod, Func<CancellationToken, Task<BillingBalanceModel>> refreshBalanceAction, CancellationToken cancellationToken = default) : this(paymentMethod)
        {
            RefreshBalance(refreshBalanceAction, cancellationToken);
        }

        public GiftCardInfo CardInfo
        {
            get => _cardInfo;
            private set
            {
                if (Equals(_cardInfo, value))
                {
                    return;
                }

                _cardInfo = value;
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
                if (string.Equals(_cardNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cardNumber = value;
                RaisePropertyChanged(nameof(DisplayName));
                RaisePropertyChanged(nameof(CardNumber));
            }
        }

        public double? Balance
        {
            get => _balance;
            private set
            {
                // This compares through the getter, which equals the field. Two nullable doubles
                // with the same value, or both null, skip the update.
                if (Equals(Balance, value))
                {
                    return;
                }

                _balance = value;
                RaisePropertyChanged(nameof(Balance));
            }
        }

        public string FormattedBalance
        {
            get => _formattedBalance;
            private set
            {
                if (string.Equals(_formattedBalance, value, StringComparison.Ordinal))
                {
                    return;
                }

                _formattedBalance = value;
                RaisePropertyChanged(nameof(DisplayName));
                RaisePropertyChanged(nameof(FormattedBalance));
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
                RaisePropertyChanged(nameof(DisplayName));
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public bool IsNewCard => CardInfo != null;

        public string DisplayName
        {
            get
            {
                if (!IsSelected)
                {
                    return string.Format(Strings.Accessibility_PaymentMethods_GiftCard_Unchecked_State_Format_Text, CardNumber, FormattedBalance);
                }

                return string.Format(Strings.Accessibility_PaymentMethods_GiftCard_Checked_State_Format_Text, CardNumber, FormattedBalance) +
                       Environment.NewLine +
                       Strings.Accessibility_Selected_Hint_Text;
            }
        }

        private void FormatBalance(double? balance)
        {
            // A missing balance leaves any earlier values in place. A refresh with a null balance
            // therefore never blanks the shown amount.
            if (!balance.HasValue)
            {
                return;
            }

            // For example, a balance of 25 sets Balance to 25 and FormattedBalance to
            // FormatPrice(25).
            Balance = balance;
            FormattedBalance = PriceFormatter.FormatPrice(Balance.Value);
            // FormattedBalance is raised again here, so subscribers are notified even when the
            // setter skipped an unchanged string.
            RaisePropertyChanged(nameof(FormattedBalance));
        }

        private void SetBalance(BillingBalanceModel billingBalance)
        {
            // The underlying account model is updated first and the displayed values second. The
            // caller has already checked billingBalance for null.
            BillingAccount.RefreshBalance(billingBalance);
            FormatBalance(billingBalance?.Balance);
        }

        /// <summary>
        /// Being async void, it lets no exception reach the caller, so the catch handles every
        /// failure, including one from SetBalance. Cancellation is checked only before the call;
        /// after that, the token is handed to the delegate.
        /// </summary>
        private async void RefreshBalance(Func<CancellationToken, Task<BillingBalanceModel>> refreshBalanceAction, CancellationToken cancellationToken)
        {
            try
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                var billingBalanceModel = await refreshBalanceAction(cancellationToken);
                // A null or unsuccessful result leaves the current balance as it is, with no dash
                // shown.
                if (billingBalanceModel != null && billingBalanceModel.Success)
                {
                    SetBalance(billingBalanceModel);
                }
            }
            catch (Exception e)
            {
                // Any exception lands here, including an OperationCanceledException thrown by the
                // delegate. Only the text becomes a dash; Balance keeps its previous value.
                FormattedBalance = "-";
                Logger.LogError(e, "Unable to retrieve a balance of the gift card with id {GiftCardId}", BillingAccount.Id);
            }
        }
    }
}

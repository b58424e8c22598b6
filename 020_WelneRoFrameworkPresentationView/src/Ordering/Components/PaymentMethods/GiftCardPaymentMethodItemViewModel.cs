/*
 * View model for one gift-card row that also shows the card's balance. The balance comes from the
 * billing account, from a new GiftCardInfo, or from an optional asynchronous refresh delegate.
 * Each source passes through FormatBalance, which fills both the numeric Balance and the display
 * string FormattedBalance. The refresh constructor first runs the billing-account constructor, so
 * a known balance shows at once. It then starts RefreshBalance without awaiting it, and the
 * fetched balance replaces the shown one only on success. If the refresh throws, "-" is shown and
 * the error is logged. Rows from a new GiftCardInfo are always selectable; billing-account rows
 * are selectable only if the caller says so.
 */
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Presentation.Views.PaymentMethods;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class GiftCardPaymentMethodItemViewModel : PaymentMethodItemViewModel
    {
        private bool _isSelectable;
        private GiftCardInfo _giftCardInfo;
        private double? _balance;
        private string _formattedBalance;

        /// <summary>
        /// isSelectable defaults to false, so a saved card is only selectable outside remove mode
        /// when the caller asks for it.
        /// </summary>
        public GiftCardPaymentMethodItemViewModel(BillingAccountModel paymentMethod, bool isSelectable = false) : base(paymentMethod)
        {
            PaymentMethodTypeImage = "GiftCard";
            FormatBalance(paymentMethod.BillingBalance?.Balance);
            _isSelectable = isSelectable;
        }

        public GiftCardPaymentMethodItemViewModel(WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod.BillingAccountModel paymentMethod) : base(paymentMethod)
        {
        }

        public GiftCardPaymentMethodItemViewModel(GiftCardInfo giftCardInfo)
        {
            GiftCardInfo = giftCardInfo;
            PaymentType = BillingAccountType.GiftCard;
            CardNumber = CardFormatter.SecureCardNumberFormat(giftCardInfo.SecureCardNumber);
            AccessibilityDecorator = new PaymentMethodItemAccessibilityDecorator(this);
            PaymentMethodTypeImage = "GiftCard";

            FormatBalance(giftCardInfo.Balance);
            _isSelectable = true;
        }

        /// <summary>
        /// RefreshBalance is async void, so this constructor returns before the balance arrives and
        /// the row first shows the balance carried by paymentMethod.
        /// </summary>
        public GiftCardPaymentMethodItemViewModel(BillingAccountModel paymentMethod, Func<CancellationToken, Task<BillingBalanceModel>> refreshBalanceAction, CancellationToken cancellationToken = default, bool isSelectable = false): this(paymentMethod, isSelectable)
        {
            RefreshBalance(refreshBalanceAction, cancellationToken);
        }

        public GiftCardInfo GiftCardInfo
        {
            get => _giftCardInfo;
            private set
            {
                if (Equals(_giftCardInfo, value)) return;
                _giftCardInfo = value;
                RaisePropertyChanged(nameof(IsNewCard));
                RaisePropertyChanged(nameof(GiftCardInfo));
            }
        }

        public bool IsNewCard => GiftCardInfo != null;

        /// <summary>
        /// In remove mode every gift-card row is selectable, whatever the constructor flag was.
        /// </summary>
        public bool IsSelectable => IsRemoveMode || _isSelectable;

        public bool IsCheckoutPage => _isSelectable;

        public override bool IsRemoveMode => base.IsRemoveMode;

        public double? Balance
        {
            get => _balance;
            private set
            {
                // Lifted nullable comparison: equal values, or both null, raise no notification.
                if (Balance == value) return;
                _balance = value;
                RaisePropertyChanged(nameof(Balance));
            }
        }

        public string FormattedBalance
        {
            get => _formattedBalance;
            private set
            {
                if (string.Equals(_formattedBalance, value, StringComparison.Ordinal)) return;
                _formattedBalance = value;
                RaisePropertyChanged(nameof(FormattedBalance));
            }
        }

        private void FormatBalance(double? balance)
        {
            // A null balance leaves Balance and FormattedBalance as they were, so a missing value
            // never blanks a balance already shown. For example, 12.5 sets Balance to 12.5 and
            // FormattedBalance to PriceFormatter.FormatPrice(12.5).
            if (balance.HasValue) {
            	Balance = balance.Value;
                FormattedBalance = PriceFormatter.FormatPrice(Balance.Value);
            	RaisePropertyChanged(nameof(FormattedBalance));
            }
       	}

        private void SetBalance(BillingBalanceModel billingBalance)
        {
            // The billing account model gets the new balance before the displayed values are
            // updated from it.
            BillingAccount.RefreshBalance(billingBalance);
            FormatBalance(billingBalance?.Balance);
        }

        private async void RefreshBalance(Func<CancellationToken, Task<BillingBalanceModel>> refreshBalanceAction, CancellationToken cancellationToken)
        {
            try
            {
                // A token already cancelled means the delegate is never called and the current
                // balance stays.
                if (!cancellationToken.IsCancellationRequested)
                {
                    var billingBalance = await refreshBalanceAction.Invoke(cancellationToken);
                    // A null or unsuccessful result changes nothing and is not logged; only
                    // exceptions reach the catch below.
                    if (billingBalance != null && billingBalance.Success)
                    {
                        SetBalance(billingBalance);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the text changes to "-"; Balance keeps whatever value it had before.
                FormattedBalance = "-";
                Logger.LogError(ex, "Unable to retrieve a balance of the gift card with id {GiftCardId}", BillingAccount.Id);
            }
        }

        /// <summary>
        /// Static, so one logger is created for the type and shared by all instances.
        /// </summary>
        private static readonly ILogger Logger = FrameworkLogging.LoggerFactory.CreateLogger<GiftCardPaymentMethodItemViewModel>();
    }
}

/*
 * Holds the bindable state of one row in the payment-method list, built from either an Olo or a
 * FreedomPay billing account. Both public constructors copy the same fields: masked card number,
 * removability, default flag and card type. They start the row as Selected when the account is the
 * default and as Default otherwise, then attach an accessibility decorator that watches this
 * object. Only one account-and-type pair is filled for a row. Every setter goes through SetValue,
 * which the decorator relies on to notice changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod;
using WelneRo.Framework.Domain.Utils;
using OloPayment = WelneRo.Framework.Core.Services.OloPayment;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentMethodItemViewModel : ViewModel
    {
        private PaymentMethodItemAccessibilityDecorator? _accessibilityDecorator;
        /// <summary>
        /// The unqualified BillingAccountModel and BillingAccountType here come from the FreedomPay
        /// namespace. They are filled only by the FreedomPay constructor.
        /// </summary>
        private BillingAccountModel? _freedompayPaymentMethod;
        private BillingAccountType _freedomPayPaymentType;

        /// <summary>
        /// Filled only by the Olo constructor, together with _paymentType.
        /// </summary>
        private OloPayment.PaymentMethod.BillingAccountModel? _billingAccount;

        private BillingAccountsInfo? _billingAccountInfo;
        private OloPayment.PaymentMethod.BillingAccountType _paymentType;

        private string _cardNumber;
        private PaymentMethodItemState _creditCardItemState;
        private bool _isRemovable, _isRemoveMode, _isDefault;
        private string _cardProvider;
        private string _paymentMethodTypeImage;
        private bool _isNewCard;

        /// <summary>
        /// Leaves every field at its default and the decorator null. Subclasses can set the
        /// decorator through its protected setter.
        /// </summary>
        protected PaymentMethodItemViewModel()
        {
        }

        public PaymentMethodItemViewModel(OloPayment.PaymentMethod.BillingAccountModel paymentMethod)
        {
            BillingAccount = paymentMethod;
            PaymentType = paymentMethod.PaymentType;
            CardNumber = CardFormatter.SecureCardNumberFormat(paymentMethod.CardSuffix);
            IsRemovable = paymentMethod.IsRemovable;
            IsDefault = paymentMethod.IsDefault;
            CardProvider = paymentMethod.CardType;
            // The decorator is created after the card number and state are set, because its
            // constructor reads both to build the first descriptor.
            CreditCardItemState = paymentMethod.IsDefault ? PaymentMethodItemState.Selected : PaymentMethodItemState.Default;
            AccessibilityDecorator = new PaymentMethodItemAccessibilityDecorator(this);
        }

        public PaymentMethodItemViewModel(BillingAccountModel paymentMethod)
        {
            FreedomPayBillingAccount = paymentMethod;
            FreedomPayPaymentType = paymentMethod.PaymentType;
            CardNumber = CardFormatter.SecureCardNumberFormat(paymentMethod.CardSuffix);
            IsRemovable = paymentMethod.IsRemovable;
            IsDefault = paymentMethod.IsDefault;
            CardProvider = paymentMethod.CardType;
            CreditCardItemState = paymentMethod.IsDefault ? PaymentMethodItemState.Selected : PaymentMethodItemState.Default;
            AccessibilityDecorator = new PaymentMethodItemAccessibilityDecorator(this);

            // Picks a wallet image only when the formatted card number equals one of these exact
            // strings; any other number gives an empty image name. The Olo constructor never sets
            // this property, so it stays null on Olo rows.
            PaymentMethodTypeImage = CardNumber == "APPLE PAY" ? "ApplePay" : CardNumber == "GOOGLE PAY" ? "GooglePay" : string.Empty;
        }

        public PaymentMethodItemAccessibilityDecorator? AccessibilityDecorator
        {
            get => _accessibilityDecorator;
            protected set => this.SetValue(ref _accessibilityDecorator, value);
        }

        public BillingAccountModel? FreedomPayBillingAccount
        {
            get => _freedompayPaymentMethod;
            private set => this.SetValue(ref _freedompayPaymentMethod, value);
        }

        public BillingAccountType FreedomPayPaymentType
        {
            get => _freedomPayPaymentType;
            private set => this.SetValue(ref _freedomPayPaymentType, value);
        }

        public OloPayment.PaymentMethod.BillingAccountModel? BillingAccount
        {
            get => _billingAccount;
            private set => this.SetValue(ref _billingAccount, value);
        }

        /// <summary>
        /// Neither constructor sets this, so it stays null until a caller assigns it.
        /// </summary>
        public BillingAccountsInfo? BillingAccountInfo
        {
            get => _billingAccountInfo;
            set => this.SetValue(ref _billingAccountInfo, value);
        }

        public OloPayment.PaymentMethod.BillingAccountType PaymentType
        {
            get => _paymentType;
            protected set => this.SetValue(ref _paymentType, value);
        }

        /// <summary>
        /// Public setter; assigning a new number makes the decorator rebuild its descriptor.
        /// </summary>
        public string CardNumber
        {
            get => _cardNumber;
            set => this.SetValue(ref _cardNumber, value);
        }

        /// <summary>
        /// Public setter; switching between Selected, Remove and other states changes the hint and
        /// selection flags the decorator reports.
        /// </summary>
        public PaymentMethodItemState CreditCardItemState
        {
            get => _creditCardItemState;
            set => this.SetValue(ref _creditCardItemState, value);
        }

        public bool IsRemovable
        {
            get => _isRemovable;
            protected set => this.SetValue(ref _isRemovable, value);
        }

        public virtual bool IsRemoveMode
        {
            get => _isRemoveMode;
            set => this.SetValue(ref _isRemoveMode, value);
        }

        public bool IsDefault
        {
            get => _isDefault;
            set => this.SetValue(ref _isDefault, value);
        }

        public string CardProvider
        {
            get => _cardProvider;
            protected set => this.SetValue(ref _cardProvider, value);
        }

        public string PaymentMethodTypeImage
        {
            get => _paymentMethodTypeImage;
            set => this.SetValue(ref _paymentMethodTypeImage, value);
        }

        public bool IsNewCard
        {
            get => _isNewCard;
            set => this.SetValue(ref _isNewCard, value);
        }
    }
}

/*
 * Holds one snapshot of payment options, split into saved and new credit cards and saved and new
 * gift cards, with a flag for work in progress.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class BillingAccountsInfo
    {
        /// <summary>
        /// Every list starts empty with capacity zero, so a freshly built instance never holds a
        /// null list.
        /// </summary>
        public List<CreditCardPaymentMethodItemViewModel> SavedCards { get; set; } = new List<CreditCardPaymentMethodItemViewModel>(0);
        public List<CreditCardPaymentMethodItemViewModel> NewCards { get; set; } = new List<CreditCardPaymentMethodItemViewModel>(0);
        public List<GiftCardPaymentMethodItemViewModel> SavedGiftCards { get; set; } = new List<GiftCardPaymentMethodItemViewModel>(0);
        public List<GiftCardPaymentMethodItemViewModel> NewGiftCards { get; set; } = new List<GiftCardPaymentMethodItemViewModel>(0);

        public bool IsBusy { get; set; }
    }
}

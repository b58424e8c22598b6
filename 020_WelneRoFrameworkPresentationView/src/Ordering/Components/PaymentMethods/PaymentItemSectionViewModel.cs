/*
 * Immutable section holding a title and a snapshot of payment method items. The constructor copies
 * the given sequence into a new list and turns a null sequence into an empty one.
 */
using FlexiMvvm.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentItemSectionViewModel : ViewModel
    {
        public PaymentItemSectionViewModel(string title,IEnumerable<PaymentMethodItemViewModel> creditCardItemViewModels)
        {
            this.Title = title;
            this.CreditCardItems = creditCardItemViewModels?.ToList() ?? new List<PaymentMethodItemViewModel>(0);
        }

        public string Title { get; }
        public IReadOnlyList<PaymentMethodItemViewModel> CreditCardItems { get; }
    }

}

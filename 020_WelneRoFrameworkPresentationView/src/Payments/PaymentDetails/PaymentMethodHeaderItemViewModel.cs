/*
 * Section header row for the payment details list. It implements the payment row interface so it
 * can sit in the same collection, and its Title raises a change only on an ordinal difference.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class PaymentMethodHeaderItemViewModel : ViewModel, IPaymentMethodViewModel
    {
        private string _title;

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

    }
}

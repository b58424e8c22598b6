using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    /// <summary>
    /// A row in the payment details list: a section header or a payment method.
    /// </summary>
    public interface IPaymentMethodViewModel : IViewModel
    {
    }
}

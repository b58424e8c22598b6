/*
 * Declares payment screen navigation, where each move takes the view model it leaves from.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Payments
{
    public interface IPaymentsNavigationService
    {
        void NavigateBack(
            ILifecycleViewModel fromViewModel);

        void NavigateToPaymentDetails(
            ILifecycleViewModel fromViewModel);
    }
}

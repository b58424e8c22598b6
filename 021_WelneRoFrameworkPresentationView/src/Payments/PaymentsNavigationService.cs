/*
 * Handles navigation requests from payment view models. Each method first resolves the navigation
 * view registered for the given view model. It then either goes back from that view or starts
 * PaymentDetailsActivity from it.
 */
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Payments.PaymentDetails;

namespace WelneRo.Framework.Presentation.Views.Payments
{
    public class PaymentsNavigationService : NavigationService, IPaymentsNavigationService
    {
        public void NavigateBack(ILifecycleViewModel fromViewModel)
        {
            // If no view is registered for the view model, TryGetView fails and the request does
            // nothing.
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> view))
            {
                NavigateBack(view);
            }
        }
        
        public void NavigateToPaymentDetails(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> view))
            {
                NavigateToActivity<PaymentDetailsActivity>(view);
            }
        }
    }
}

/*
 * Moves between ordering screens on Android. Each method first asks NavigationViewProvider for the
 * view that hosts the given view model. If there is none, the method does nothing. Otherwise it
 * goes back, opens the upsell picker as a dialog fragment for result, opens fee details as a plain
 * dialog fragment, or starts the survey activity. Only the upsell path guards against failure: it
 * logs a Java IllegalStateException and does not let it escape.
 */
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Ordering.CustomerSatisfactionSurvey.Views;
using WelneRo.Framework.Ordering.FeeDetails.Views;
using WelneRo.Framework.Ordering.Upsells.Views;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Ordering.Navigation
{
    public sealed class OrderingNavigationService : NavigationService, IOrderingNavigationService
    {
        #region Fields

        /// <summary>
        /// Created from the shared framework logger factory. It is used only when navigation to the
        /// upsell picker fails.
        /// </summary>
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<OrderingNavigationService>();

        #endregion

        #region Public Methods

        public void NavigateBack(ILifecycleViewModel fromViewModel, bool animation)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                NavigateBack(navigationView);
            }
        }

        /// <summary>
        /// Goes back from a screen that produces a result and hands resultCode and result to the
        /// base NavigateBack.
        /// </summary>
        public void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel,
            ResultCode resultCode,
            TResult result,
            bool animated = true)
            where TResult : Result
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResult<TResult>> navigationView))
            {
                NavigateBack(navigationView, resultCode, result);
            }
        }

        public void NavigateToUpsellPickerForResult(ILifecycleViewModelWithResultHandler fromViewModel, UpsellPickerParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                UpsellPickerFlyoutFragment fragment = UpsellPickerFlyoutFragment.NewInstance(parameters);

                try
                {
                    // Opened for result: the picker's UpsellPickerResult goes back to the result
                    // handler of the view model that opened it.
                    NavigateToDialogFragmentForResult<UpsellPickerFlyoutFragment, UpsellPickerResult>(navigationView, fragment, null);
                }
                catch (Java.Lang.IllegalStateException exception)
                {
                    _logger.LogError(exception, "Known error has occured during navigation to upsells.");
                }
            }
        }

        public void NavigateToFeeDetails(ILifecycleViewModel fromViewModel, FeeDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                FeeDetailsFlyoutFragment feeDetailsFragment = FeeDetailsFlyoutFragment.NewInstance(parameters);

                // Opened without a result. The fragment reports back only through its own view
                // model commands.
                NavigateToDialogFragment(navigationView, feeDetailsFragment, null);
            }
        }

        public void NavigateToCustomerSatisfactionSurvey(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                NavigateToActivity<CustomerSatisfactionSurveyActivity>(navigationView, null);
            }
        }

        #endregion
    }
}

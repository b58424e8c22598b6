using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Ordering.Legacy.FeeDetails.Views;
using WelneRo.Framework.Ordering.Legacy.Upsells.Views;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Ordering.Legacy.Navigation
{
    /// <summary>
    /// Provides a single point for all Ordering navigation, wrapping all external navigation requests.
    /// </summary>
    public sealed class OrderingNavigationService : NavigationService, IOrderingNavigationService
    {
        #region Private fields

        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<OrderingNavigationService>();

        #endregion

        #region Public methods

        #region Back navigation

        /// <summary>
        /// Go back to the previous screen.
        /// </summary>
        /// <param name="fromViewModel">The ViewModel from which the current screen is created.</param>
        /// <param name="animation">Currently ignored.</param>
        public void NavigateBack(ILifecycleViewModel fromViewModel, bool animation)
        {
            // When no view is registered for the ViewModel, nothing happens and no error is
            // raised. Every navigation method here follows the same rule.
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> view))
            {
                NavigateBack(view);
            }
        }

        /// <summary>
        /// Go back to the previous screen with a result.
        /// </summary>
        /// <param name="fromViewModel">The ViewModel from which the current screen is created.</param>
        /// <param name="resultCode">The result code.</param>
        /// <param name="result">The result to pass to the previous screen.</param>
        /// <param name="animated">Currently ignored.</param>
        public void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result, bool animated = true)
            where TResult : Result
        {
            // If the view cannot be found, the result and result code are dropped without notice.
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResult<TResult>> view))
            {
                NavigateBack(view, resultCode, result);
            }
        }

        #endregion

        #region Forward navigation

        /// <summary>
        /// Go to the Upsell Picker screen and wait for the result.
        /// </summary>
        /// <param name="fromViewModel">The ViewModel from which the current screen is created.</param>
        /// <param name="parameters">The Upsell Picker input.</param>
        public void NavigateToUpsellPickerForResult(ILifecycleViewModelWithResultHandler fromViewModel, UpsellPickerParameters parameters)
        {
            // The lookup asks for a result-handler view, which the for-result dialog navigation
            // below needs.
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> view))
            {
                // The fragment is built outside the try, so a failure in NewInstance is not caught
                // here.
                UpsellPickerFlyoutFragment fragment = UpsellPickerFlyoutFragment.NewInstance(parameters);

                try
                {
                    NavigateToDialogFragmentForResult<UpsellPickerFlyoutFragment, UpsellPickerResult>(view, fragment);
                }
                catch (Java.Lang.IllegalStateException exception)
                {
                    // Only IllegalStateException is caught. It is logged and swallowed, so the
                    // caller sees no exception, while any other exception type still propagates.
                    _logger.LogError(exception, "Known error has occured during navigation to upsells.");
                }
            }
        }
        
        /// <summary>
        /// Go to the Fee details screen.
        /// </summary>
        /// <param name="fromViewModel">The ViewModel from which the current screen is created.</param>
        /// <param name="parameters">The Fee details input.</param>
        public void NavigateToFeeDetails(ILifecycleViewModel fromViewModel, FeeDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> view))
            {
                FeeDetailsFlyoutFragment fragment = FeeDetailsFlyoutFragment.NewInstance(parameters);

                // There is no catch around this call, unlike the upsell picker, so an
                // IllegalStateException here reaches the caller.
                NavigateToDialogFragment(view, fragment);
            }
        }

        #endregion

        #endregion
    }
}

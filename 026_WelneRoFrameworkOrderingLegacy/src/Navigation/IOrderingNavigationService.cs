/*
 * Navigation contract for the ordering screens: go back with or without a typed Result and
 * ResultCode, open the upsell picker from a view model that handles results, or open fee details.
 * Back navigation is animated unless animated is false.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering.Legacy.FeeDetails.Views;
using WelneRo.Framework.Ordering.Legacy.Upsells.Views;

namespace WelneRo.Framework.Ordering.Legacy.Navigation
{
    public interface IOrderingNavigationService
    {
        void NavigateBack(
            ILifecycleViewModel fromViewModel,
            bool animated = true);

        void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel, 
            ResultCode resultCode, 
            TResult result, 
            bool animated = true)
            where TResult : Result;

        void NavigateToUpsellPickerForResult(
           ILifecycleViewModelWithResultHandler fromViewModel,
           UpsellPickerParameters parameters);

        void NavigateToFeeDetails(
            ILifecycleViewModel fromViewModel,
            FeeDetailsParameters parameters);
    }
}

/*
 * Navigation operations for the ordering flow, each taking the view model it starts from. They
 * cover going back with or without a typed result and opening the upsell picker, the fee details
 * screen and the satisfaction survey.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering.FeeDetails.Views;
using WelneRo.Framework.Ordering.Upsells.Views;

namespace WelneRo.Framework.Ordering.Navigation;

public interface IOrderingNavigationService
{
    void NavigateBack(ILifecycleViewModel fromViewModel, bool animated = true);

    void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result, bool animated = true) where TResult : Result;

    void NavigateToUpsellPickerForResult(ILifecycleViewModelWithResultHandler fromViewModel, UpsellPickerParameters parameters);
    
    void NavigateToFeeDetails(ILifecycleViewModel fromViewModel, FeeDetailsParameters parameters);
    
    void NavigateToCustomerSatisfactionSurvey(ILifecycleViewModel fromViewModel);
}

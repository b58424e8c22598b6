/*
 * Lets the user enter a coupon code, checks it locally, submits it to the loyalty service and
 * closes with a result. ApplyCommand runs Validate first, and only a non-blank code goes on to the
 * service, inside an operation that shows loading progress. Success closes the screen with
 * ResultCode.Ok. A server ValidationException tied to the code field becomes
 * CouponValidationError. Cancel closes with ResultCode.Canceled. Local rejections, server
 * validation errors and successes are each reported to analytics.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons
{
    public class CouponCodeViewModel : FrameworkViewModelBase<CouponCodeParameters>, IViewModelWithLoadingStatus,
        ILifecycleViewModelWithResult<CouponCodeResult>
    {
        /// <summary>
        /// Key looked up in a ValidationException's errors; only errors under this key are shown on
        /// the coupon field.
        /// </summary>
        private const string CouponCodeIdentifier = @"Code";

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly ILoyaltyService _loyaltyService;

#pragma warning disable 618
        public CouponCodeViewModel(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            ILoyaltyService loyaltyService)
        {
            _navigationService = navigationService;
            _loyaltyService = loyaltyService;
            _operationFactory = operationFactory;
        }
#pragma warning restore 618

        public Command ApplyCommand => CommandProvider.GetForAsync(ApplyCouponAsync);

        public Command CancelCommand => CommandProvider.Get(Cancel);

        private string _coupon;

        public string Coupon
        {
            get => _coupon;
            set
            {
                if (string.Equals(_coupon, value))
                {
                    return;
                }

                _coupon = value;

                RaisePropertyChanged();
            }
        }

        private string _couponValidationError;

        public string CouponValidationError
        {
            get => _couponValidationError;
            set
            {
                if (string.Equals(_couponValidationError, value))
                {
                    return;
                }

                _couponValidationError = value;

                RaisePropertyChanged();
            }
        }

        private async Task ApplyCouponAsync()
        {
            if (Validate(Coupon))
            {
                await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _loyaltyService.ApplyCouponAsync(Coupon))
                .OnSuccess(Coupon_AppliedSuccessfully)
                .OnError<ValidationException>(Coupon_ValidationError)
                .ExecuteAsync();
            }
            else
            {
                Analytics.Current.TrackApplyRewardCode(isValid: false);
            }
        }

        private void Cancel()
        {
            SetResult(ResultCode.Canceled, null);
        }

        /// <summary>
        /// Cancel and success both exit through here, so the result code and payload travel with
        /// the back navigation.
        /// </summary>
        public void SetResult(ResultCode resultCode, CouponCodeResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result, animated: true);
        }

        private void Coupon_ValidationError(OperationError<ValidationException> error)
        {
            if (error.Exception.IsContainsValidateError(CouponCodeIdentifier, out var errorMessage))
            {
                CouponValidationError = errorMessage;
            }
            else
            {
                // Marking the error unhandled means this handler does not consume validation
                // errors that belong to other fields.
                error.Handled = false;
            }

            // This is tracked as invalid whether or not the error belonged to the code field.
            Analytics.Current.TrackApplyRewardCode(false);
        }

        private void Coupon_AppliedSuccessfully()
        {
            SetResult(ResultCode.Ok, new CouponCodeResult());
            Analytics.Current.TrackApplyRewardCode(true);
        }

        private bool Validate(string coupon)
        {
            bool isValid = true;
            // The previous message is cleared first, so a stale server error disappears on each
            // new attempt. For example, a code of three spaces passes IsNullOrWhiteSpace, sets the
            // empty-code message and returns false.
            CouponValidationError = string.Empty;

            if (string.IsNullOrWhiteSpace(coupon))
            {
                CouponValidationError = Strings.Reward_CouponCodeIsEmptyError_Text;
                isValid = false;
            }

            return isValid;
        }
    }
}

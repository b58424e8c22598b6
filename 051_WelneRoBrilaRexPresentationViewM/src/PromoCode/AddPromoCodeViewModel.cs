/*
 * Collects a promo code in a text field, trims and validates it, and when it is valid sends it to
 * the apply-coupon command inside a loading operation, navigating back on success. Validation
 * errors are written to the field's Error property, and nothing is sent for an invalid code.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Loyalty.Commands;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.BrilaRex.Presentation.ViewModels.PromoCode
{
    /// <summary>
    /// Adds a promo code to the user's loyalty account; a valid code closes the dialog.
    /// </summary>
    public class AddPromoCodeViewModel : LifecycleViewModelBase<AddPromoCodeParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IApplyCouponCommand _applyCouponCommand;
        private readonly IOperationFactory _operationFactory;
        private readonly IValidator<AddPromoCodeViewModel> _validator;

        public AddPromoCodeViewModel(
            INavigationService navigationService,
            IApplyCouponCommand applyCouponCommand,
            IApplyOrderCouponCommand applyOrderCouponCommand,
            IUserInteractionService userInteractionService,
            IOperationFactory operationFactory,
            IValidator<AddPromoCodeViewModel> addPromoCodeValidator)
        {
            _navigationService = navigationService;
            _applyCouponCommand = applyCouponCommand;
            _operationFactory = operationFactory;
            _validator = addPromoCodeValidator;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Key equals the property name, the same name the validator reports its error under
        /// through OverridePropertyName.
        /// </summary>
        public TextFieldItemViewModel PromoCodeFieldViewModel { get; } = new TextFieldItemViewModel(Strings.AddPromoCode_PromoCode_Field_Placeholder_Text)
        {
            Key = nameof(PromoCodeFieldViewModel)
        };

        public Command SendPromoCodeCommand => CommandProvider.GetForAsync(SendPromoCodeAsync);

        private async Task SendPromoCodeAsync()
        {
            // Trimming first means a code of only spaces becomes empty and fails the NotEmpty
            // rule, and the trimmed value is the one later sent; a null value stays null.
            PromoCodeFieldViewModel.Value = PromoCodeFieldViewModel.Value?.Trim();
            var validation = _validator.Validate(this);
            // Only the first error is shown, and a valid result clears any error left from an
            // earlier attempt.
            PromoCodeFieldViewModel.Error = validation.IsValid ? null : validation.Errors[0].ErrorMessage;
            if (!validation.IsValid)
            {
                return;
            }

            // Uses LifecycleCancellationToken rather than a token of its own, and navigates back
            // only when the command succeeds, so a rejected code keeps the dialog open.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _applyCouponCommand.InvokeAsync(new ApplyCouponRequest(PromoCodeFieldViewModel.Value), token))
                .OnSuccess(_ => _navigationService.NavigateBack(this))
                .ExecuteAsync(LifecycleCancellationToken);
        }
    }
}

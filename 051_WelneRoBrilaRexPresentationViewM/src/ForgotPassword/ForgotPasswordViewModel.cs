/*
 * Collects an e-mail address and requests a password reset mail for it. SubmitAsync first runs the
 * injected validator on this view model and writes the outcome onto the e-mail field. Only a valid
 * address reaches the user service. That call runs as an operation with loading notification and
 * the lifecycle token, and a successful request navigates back.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ForgotPassword
{
    /// <summary>
    /// Asks for the account's e-mail and sends the password reset mail to it; the dialog closes once
    /// the mail is requested.
    /// </summary>
    public class ForgotPasswordViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        private readonly IValidator<ForgotPasswordViewModel> _validator;

        public ForgotPasswordViewModel(
            INavigationService navigationService,
            IUserService userService,
            IOperationFactory operationFactory,
            IValidator<ForgotPasswordViewModel> forgotPasswordViewModelValidator)
        {
            _navigationService = navigationService;
            _userService = userService;
            _operationFactory = operationFactory;
            _validator = forgotPasswordViewModelValidator;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Key equals the property name the validator reports its errors under, so the field and
        /// the validation result use the same name.
        /// </summary>
        public TextFieldItemViewModel EmailItemViewModel { get; } = new TextFieldItemViewModel(Strings.ForgotPassword_Email_Placeholder_Text)
        {
            Key = nameof(EmailItemViewModel),
            KeyboardType = TextInputKeyboardType.Email
        };

        public Command SubmitCommand => CommandProvider.GetForAsync(SubmitAsync);

        private async Task SubmitAsync()
        {
            // Validation is synchronous and runs on every submit, before any asynchronous work
            // starts.
            var validation = _validator.Validate(this);
            // A valid value clears any earlier error. Because the validator stops at the first
            // failure, Errors holds one entry here. For example, an empty value shows only the
            // empty-email message and not the invalid-email one as well.
            EmailItemViewModel.Error = validation.IsValid ? null : validation.Errors[0].ErrorMessage;
            if (!validation.IsValid)
            {
                return;
            }

            // EmailItemViewModel.Value is read when the expression runs, and the operation's
            // cancellation token is passed on to ForgotPasswordAsync.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _userService.ForgotPasswordAsync(EmailItemViewModel.Value, cancellationToken))
                .OnSuccess(() => _navigationService.NavigateBack(this))
                .ExecuteAsync(LifecycleCancellationToken);
        }
    }
}

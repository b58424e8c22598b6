/*
 * Backs a forgot-password screen. The send command first validates the email field and stops if
 * there is an error. Otherwise it runs the reset request through an operation that shows loading,
 * and sets EmailSent only when the request succeeds so the view can switch to its confirmation. A
 * second command goes to sign-up with this view model as the source.
 */
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.Mitenex.Presentation.ViewModels.ForgotPassword
{
    /// <summary>
    /// Sends a password reset email to a well formed address; once sent, the dialog says so.
    /// </summary>
    public class ForgotPasswordViewModel : LifecycleViewModel, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        private readonly IValidator<ForgotPasswordViewModel> _validator;
        /// <summary>
        /// This field starts false and becomes true only in the success callback of SendEmailAsync.
        /// </summary>
        private bool _emailSent;

        public ForgotPasswordViewModel(
            INavigationService navigationService,
            IUserService userService,
            IOperationFactory operationFactory,
            IValidator<ForgotPasswordViewModel> validator)
        {
            _navigationService = navigationService;
            _userService = userService;
            _operationFactory = operationFactory;
            _validator = validator;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// The email keyboard is only an input hint, and the validator still checks the format.
        /// </summary>
        public TextFieldItemViewModel Email { get; } = new TextFieldItemViewModel(nameof(Email), Strings.ForgotPassword_Email_Title)
        {
            KeyboardType = TextInputKeyboardType.Email
        };

        public bool EmailSent
        {
            get => _emailSent;
            private set
            {
                // The setter returns early when the value is unchanged, so a repeated success
                // raises no second change notification.
                if (_emailSent == value)
                    return;

                _emailSent = value;
                RaisePropertyChanged(nameof(EmailSent));
            }
        }

        public Command SendEmailCommand => CommandProvider.GetForAsync(SendEmailAsync, nameof(SendEmailCommand));

        public Command CreateAccountCommand => CommandProvider.Get(() => _navigationService.NavigateToSignUp(this), nameof(CreateAccountCommand));

        private async Task SendEmailAsync()
        {
            // Only the first validator error is shown. When validation passes, null is assigned,
            // which clears a message left from an earlier attempt.
            Email.ErrorMessage = _validator.Validate(this).Errors.FirstOrDefault()?.ErrorMessage;
            if (Email.ErrorMessage != null)
            {
                return;
            }

            // A failed request skips OnSuccess and leaves EmailSent false, so the user can try
            // again.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _userService.ForgotPasswordAsync(Email.Text, cancellationToken))
                .OnSuccess(() => EmailSent = true)
                .ExecuteAsync();
        }
    }
}

/*
 * Lets the user enter a car's make, model and colour and add it through IAddCarCommand, optionally
 * saving it to their profile. AddCarAsync first calls Validate. Validate checks the view model
 * against the FluentValidation rules at the end of this file, copies each field's error from
 * Errors into its input, and asks the view to highlight the first failing field. Only a valid form
 * builds the Car and AddCarRequest and runs the command as an operation with a loading
 * notification. Success navigates back.
 */
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Core.Services.Curbside;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.AddNewCar
{
    public class AddNewCarViewModel :
        LifecycleViewModelBase,
        IViewModelWithLoadingStatus,
        IValidatableViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IAddCarCommand _addCarCommand;
        private readonly IViewModelValidator<AddNewCarViewModel> _viewModelValidator;

        public AddNewCarViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IAddCarCommand addCarCommand,
            IValidator<AddNewCarViewModel> validator)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _logger = loggerFactory.CreateLogger<AddNewCarViewModel>();
            _addCarCommand = addCarCommand;
            // Wraps the injected FluentValidation validator; Validate then reads the outcome from
            // Errors.
            _viewModelValidator = new ViewModelValidator<AddNewCarViewModel>(validator);
        }

        /// <summary>
        /// Carries the key of the first invalid field, which is one of the three input property
        /// names.
        /// </summary>
        public Interaction<string> HighlightInvalidFieldInteraction { get; } = new Interaction<string>();
        public FlexiMvvm.Collections.ObservableDictionary<string, string> Errors { get; } = new FlexiMvvm.Collections.ObservableDictionary<string, string>();
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        /// <summary>
        /// The first argument is the input's own property name. It matches the name each validator
        /// rule reports, so Validate can look up this field's error by that key.
        /// </summary>
        public TextInputViewModel MakeItemViewModel { get; } = new TextInputViewModel(nameof(MakeItemViewModel), Strings.AddNewCar_Make_Placeholder) {KeyboardType = TextInputKeyboardType.Default};
        public TextInputViewModel ModelItemViewModel { get; } = new TextInputViewModel(nameof(ModelItemViewModel), Strings.AddNewCar_Model_Placeholder) {KeyboardType = TextInputKeyboardType.Default};
        public TextInputViewModel ColorItemViewModel { get; } = new TextInputViewModel(nameof(ColorItemViewModel), Strings.AddNewCar_Color_Placeholder) {KeyboardType = TextInputKeyboardType.Default};

        public Command AddCarCommand =>
            CommandProvider.GetForAsync(AddCarAsync);

        public Command NavigateBackCommand =>
            CommandProvider.Get(NavigateBack);

        private string _title;
        public string Title
        {
            get => _title;
            private set
            {
                // Ordinal comparison means assigning an identical string raises no
                // PropertyChanged.
                if (string.Equals(_title, value, StringComparison.Ordinal)) { return; }

                _title = value;
                RaisePropertyChanged();
            }
        }

        private bool _shouldBeSavedToProfile;
        public bool ShouldBeSavedToProfile
        {
            get => _shouldBeSavedToProfile;
            set
            {
                // A repeated assignment of the same value is ignored, so bindings see a change
                // only on a real toggle.
                if (_shouldBeSavedToProfile == value) { return; }

                _shouldBeSavedToProfile = value;
                RaisePropertyChanged();
            }
        }

        public string AddCarActionText => Strings.AddNewCar_Add_Action;

        private async Task AddCarAsync()
        {
            // An invalid form sends nothing and leaves the screen open, with errors shown on the
            // fields.
            if (!Validate()) { return; }
            var car = new Car(MakeItemViewModel.Text, ModelItemViewModel.Text, ColorItemViewModel.Text);
            var addCarRequest = new AddCarRequest(car, ShouldBeSavedToProfile);

            // Runs under LifecycleCancellationToken and navigates back only on success. On failure
            // the user stays on the form.
            await _operationFactory.Create(this)
                .WithLoadingNotification(0, 700)
                .WithExpressionAsync(token =>
                    _addCarCommand.InvokeAsync(addCarRequest, token))
                .OnSuccess(NavigateBack)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        protected bool Validate()
        {
            var isValid = _viewModelValidator.Validate(this);

            // GetValueOrDefault gives null for fields without an error, which clears earlier
            // messages. For example, with Make empty and the other two fields filled, only
            // MakeItemViewModel gets the required message.
            MakeItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(MakeItemViewModel));
            ModelItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(ModelItemViewModel));
            ColorItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(ColorItemViewModel));

            if (!isValid)
            {
                // Uses the first entry in Errors as the field to highlight, and expects Errors to
                // be non-empty whenever validation fails.
                var firstKey = Errors.First().Key;
                HighlightInvalidFieldInteraction.RaiseRequested(firstKey);
            }

            return isValid;
        }

        private void NavigateBack() =>
            _navigationService.NavigateBack(this);
    }

    /// <summary>
    /// Requires make, model and colour. Each rule reports under the name of its input view model,
    /// so errors are keyed the same way the inputs are named.
    /// </summary>
    public class AddNewCarViewModelValidator : AbstractValidator<AddNewCarViewModel>
    {
        public AddNewCarViewModelValidator()
        {
            CascadeMode = CascadeMode.StopOnFirstFailure;

            // NotEmpty rejects null, empty and whitespace-only text. OverridePropertyName replaces
            // the default property name, so the error key becomes "MakeItemViewModel".
            RuleFor(addNewCar => addNewCar.MakeItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.AddNewCar_Validation_Required)
                .OverridePropertyName("MakeItemViewModel");

            RuleFor(addNewCar => addNewCar.ModelItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.AddNewCar_Validation_Required)
                .OverridePropertyName("ModelItemViewModel");

            RuleFor(addNewCar => addNewCar.ColorItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.AddNewCar_Validation_Required)
                .OverridePropertyName("ColorItemViewModel");
        }
    }
}

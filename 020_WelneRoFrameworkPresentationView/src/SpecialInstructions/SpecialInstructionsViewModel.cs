/*
 * Edit screen for special instructions. It fills its text field from the incoming parameters and
 * hands confirming, going back and reporting the result to the interactor, which it initializes
 * with itself.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.Framework.Presentation.Views.SpecialInstructions
{
    public class SpecialInstructionsViewModel : LifecycleViewModelBase<SpecialInstructionsParameters>,
        ILifecycleViewModelWithResult<SpecialInstructionsResult>, IValidatableViewModel
    {
        private readonly ISpecialInstructionsInteractor _specialInstructionsInteractor;

        public SpecialInstructionsViewModel(ISpecialInstructionsInteractor specialInstructionsInteractor)
        {
            _specialInstructionsInteractor = specialInstructionsInteractor;
        }

        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        /// <summary>
        /// Built once per view model, with its placeholder and helper text taken from localized
        /// strings.
        /// </summary>
        public TextInputViewModel SpecialInstractionsTextInputViewModel { get; } = new TextInputViewModel(nameof(SpecialInstractionsTextInputViewModel),
            Strings.SpecialInstructions_TextField_Placeholder, TextInputMask.None)
        {
            KeyboardType = TextInputKeyboardType.Default,
            HelperText = Strings.SpecialInstructions_TextField_HelperText
        };

        public Command ConfirmSpecialInstructionsCommand
        {
            get
            {
                return CommandProvider.Get(ConfirmSpecialInstructions);
            }
        }

        public Command BackCommand
        {
            get
            {
                return CommandProvider.Get(Back);
            }
        }

        /// <summary>
        /// The interactor is initialized before the field is filled. Null parameters or null
        /// instructions give an empty field rather than null text.
        /// </summary>
        public override void Initialize(SpecialInstructionsParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            _specialInstructionsInteractor.Initialize(this);
            SpecialInstractionsTextInputViewModel.Text = parameters?.SpecialInstructions ?? string.Empty;
        }

        private void Back()
        {
            _specialInstructionsInteractor.Back();
        }

        private void ConfirmSpecialInstructions()
        {
            // Sends the field's current text. The interactor decides what confirming does with it.
            _specialInstructionsInteractor.ConfirmSpecialInstructions(SpecialInstractionsTextInputViewModel.Text);
        }

        /// <summary>
        /// Result delivery is delegated, so the interactor is what reports the outcome back to the
        /// caller.
        /// </summary>
        public void SetResult(ResultCode resultCode, SpecialInstructionsResult result)
        {
            _specialInstructionsInteractor.SetResult(resultCode, result);
        }
    }
}

/*
 * Backs the delivery-instructions screen. It offers one text input limited to 128 characters, plus
 * confirm and back commands. Each command hands its work to the interactor. Initialize links the
 * interactor to this instance and fills the input from the parameters. The interactor's actions
 * call back into SetResult here, and SetResult returns to the interactor, which navigates back
 * with the result.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions
{
    public class DeliveryInstructionsViewModel : LifecycleViewModelBase<DeliveryInstructionsParameters>, ILifecycleViewModelWithResult<DeliveryInstructionsResult>, IValidatableViewModel
    {
        private readonly IDeliveryInstructionsInteractor _deliveryInstructionsInteractor;

        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        /// <summary>
        /// CounterMaxLength 128 sets the length the input's counter shows against. Confirm does not
        /// check it again here.
        /// </summary>
        public TextInputViewModel DeliveryInstructionsTextInputViewModel { get; } = new TextInputViewModel(nameof(DeliveryInstructionsTextInputViewModel), Strings.DeliveryInstructions_TextField_Placeholder)
        {
            KeyboardType = TextInputKeyboardType.Default,
            CounterMaxLength = 128,
            HelperText = Strings.DeliveryInstructions_TextField_HelperText,
        };

        public DeliveryInstructionsViewModel(IDeliveryInstructionsInteractor deliveryInstructionsInteractor)
        {
            _deliveryInstructionsInteractor = deliveryInstructionsInteractor;
        }

        public Command ConfirmDeliveryInstructionsCommand => CommandProvider.Get(ConfirmDeliveryInstructions);
        public Command BackCommand => CommandProvider.Get(Back);

        /// <summary>
        /// The base initialization runs first. The interactor is then linked to this instance
        /// before any command can reach it.
        /// </summary>
        public override void Initialize(DeliveryInstructionsParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            _deliveryInstructionsInteractor.Initialize(this);
            // With no parameters, or no stored text, the input starts as an empty string instead
            // of null.
            DeliveryInstructionsTextInputViewModel.Text = parameters?.DeliveryInstructions ?? string.Empty;
        }
        
        private void Back()
        {
            _deliveryInstructionsInteractor.Back();
        }

        private void ConfirmDeliveryInstructions()
        {
            _deliveryInstructionsInteractor.ConfirmDeliveryInstructions(DeliveryInstructionsTextInputViewModel.Text);
        }

        /// <summary>
        /// Called back by the interactor's Back and Confirm. It returns to the interactor, which
        /// performs the actual navigation back.
        /// </summary>
        public void SetResult(ResultCode resultCode, DeliveryInstructionsResult result)
        {
            _deliveryInstructionsInteractor.SetResult(resultCode, result);
        }
    }
}

/*
 * Runs the delivery-instructions screen's actions. Back and ConfirmDeliveryInstructions build a
 * result and pass it to the view model's SetResult. That method calls this interactor's SetResult,
 * which navigates back through the ordering navigation service. Initialize must run before any
 * action, because ViewModel stays null until then.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions
{
    public class DeliveryInstructionsInteractor : IDeliveryInstructionsInteractor
    {
        private readonly IOrderingNavigationService _orderingNavigationService;

        public DeliveryInstructionsInteractor(IOrderingNavigationService orderingNavigationService)
        {
            _orderingNavigationService = orderingNavigationService;
        }

        protected DeliveryInstructionsViewModel ViewModel { get; set; }

        public void Initialize(DeliveryInstructionsViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public virtual void Back()
        {
            // A cancel sends an empty result, so the caller gets no text with the Canceled code.
            ViewModel.SetResult(ResultCode.Canceled, new DeliveryInstructionsResult());
        }

        public virtual void ConfirmDeliveryInstructions(string deliveryInstructions)
        {
            // The text is trimmed first, so "  ring twice " comes back as "ring twice".
            ViewModel.SetResult(ResultCode.Ok, new DeliveryInstructionsResult(deliveryInstructions.Trim()));
        }

        public void SetResult(ResultCode resultCode, DeliveryInstructionsResult result)
        {
            _orderingNavigationService.NavigateBack(ViewModel, resultCode, result);
        }
    }
}

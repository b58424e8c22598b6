/*
 * Interactor for the delivery instructions screen: Initialize gets the view model,
 * ConfirmDeliveryInstructions takes the entered text, and SetResult passes a code and a result.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions
{
    public interface IDeliveryInstructionsInteractor
    {
        void Initialize(DeliveryInstructionsViewModel viewModel);
        void Back();
        void SetResult(ResultCode resultCode, DeliveryInstructionsResult result);
        void ConfirmDeliveryInstructions(string deliveryInstructions);
    }
}

/*
 * Result of the delivery-instructions screen. The parameterless constructor is used on cancel and
 * leaves the text unset. The other constructor stores the confirmed text in the result bundle
 * under the property's name.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions
{
    public class DeliveryInstructionsResult : Result
    {
        public DeliveryInstructionsResult()
        {
        }

        public DeliveryInstructionsResult(string deliveryInstructions)
        {
            DeliveryInstructions = deliveryInstructions;
        }

        public string DeliveryInstructions
        {
            get => Bundle.GetString(null, nameof(DeliveryInstructions));
            set => Bundle.SetString(value, nameof(DeliveryInstructions));
        }
    }
}

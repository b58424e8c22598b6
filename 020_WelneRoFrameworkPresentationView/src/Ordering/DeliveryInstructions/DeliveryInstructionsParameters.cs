/*
 * Carries the current delivery-instructions text into the screen. The text is kept in the
 * parameters bundle under the property's name, and the private setter means only the constructor
 * can set it.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions
{
    public class DeliveryInstructionsParameters : Parameters
    {
        public DeliveryInstructionsParameters(string deliveryInstructions)
        {
            DeliveryInstructions = deliveryInstructions;
        }

        public string DeliveryInstructions
        {
            get => Bundle.GetString(null, nameof(DeliveryInstructions));
            private set => Bundle.SetString(value, nameof(DeliveryInstructions));
        }
    }
}

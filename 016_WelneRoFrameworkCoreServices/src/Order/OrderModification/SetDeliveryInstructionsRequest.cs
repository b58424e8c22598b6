/*
 * Holds the text that SetDeliveryInstructionsCommand writes to the dispatch address.
 */
namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public class SetDeliveryInstructionsRequest
    {
        public string DeliveryInstructions
        {
            get;
            set;
        }
    }
}

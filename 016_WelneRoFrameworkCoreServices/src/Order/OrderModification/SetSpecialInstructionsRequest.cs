/*
 * Carries an order id and its special-instructions text.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public class SetSpecialInstructionsRequest
    {
        public SetSpecialInstructionsRequest(string orderId, string specialInstructions)
        {
            OrderId = orderId;
            // A null text becomes an empty string, so SpecialInstructions is never null.
            SpecialInstructions = specialInstructions ?? string.Empty;
        }

        public string OrderId { get; }

        public string SpecialInstructions { get; }
    }
}

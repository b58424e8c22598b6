/*
 * Read-only wrapper for the OrderModeParams passed to SetDefaultOrderModeCommand; the value may be
 * null.
 */
namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public class SetOrderModeParamsRequest
    {
        public SetOrderModeParamsRequest(OrderModeParams parms)
        {
            Params = parms;
        }

        public OrderModeParams Params { get; }
    }
}

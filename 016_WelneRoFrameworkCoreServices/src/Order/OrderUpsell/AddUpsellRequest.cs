/*
 * Carries one upsell item to be added; only the constructor sets it.
 */
using WelneRo.Framework.Ordering.Upsells;

namespace WelneRo.Framework.Core.Services.Order.OrderUpsell
{
    public class AddUpsellRequest
    {
        public AddUpsellRequest(UpsellItem upsellItem)
        {
            UpsellItem = upsellItem;
        }
        
        public UpsellItem UpsellItem { get; private set; }
    }
}

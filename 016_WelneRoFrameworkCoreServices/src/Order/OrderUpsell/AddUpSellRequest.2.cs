/*
 * Carries the target order id and the up-sell items to add.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderUpSell
{
    public class AddUpSellRequest
    {
        public AddUpSellRequest(string orderId, IEnumerable<AddUpSellItem> addUpSellsItems)
        {
            OrderId = orderId;
            // A null items sequence becomes an empty list. ToList copies the input, so later
            // changes to the caller's sequence do not reach the request.
            var requestItems = addUpSellsItems?.ToList();
            if (requestItems == null)
            {
                requestItems = new List<AddUpSellItem>();
            }

            AddUpSellItems = requestItems;
        }

        /// <summary>
        /// Settable because the command replaces it with the current order's id.
        /// </summary>
        public string OrderId { get; set; }
        public IReadOnlyCollection<AddUpSellItem> AddUpSellItems { get; }
    }
}

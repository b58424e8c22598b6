/*
 * Settable model of the current ordering state: order id, location, product count, delivery info
 * and supported delivery modes.
 */
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public class OrderingState
    {
        private DeliveryInfo _deliveryInfo;
        private IReadOnlyCollection<DeliveryMode> _supportedDeliveryModes;

        public string OrderId { get; set; }

        public long? LocationId { get; set; }

        public string ExternalLocationId { get; set; }
        
        public string LocationName { get; set; }
        
        public string LocationAddress { get; set; }
        
        public int ProductsCount { get; set; }

        public DeliveryInfo DeliveryInfo
        {
            // When unset or set to null, a read creates and keeps a DeliveryInfo with
            // DeliveryMode.Unspecified, so later reads return that same object.
            get => _deliveryInfo ?? (_deliveryInfo = new DeliveryInfo(DeliveryMode.Unspecified));
            set => _deliveryInfo = value;
        }

        public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes
        {
            // Same lazy default as DeliveryInfo: an unset or null value becomes a cached empty
            // list.
            get => _supportedDeliveryModes ?? (_supportedDeliveryModes = new List<DeliveryMode>());
            set => _supportedDeliveryModes = value;
        }
    }
}

/*
 * Settable model of the default order mode: the chosen location with its ids, name and address,
 * its delivery info, and its supported delivery modes.
 */
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public class OrderModeParams
    {
        private IReadOnlyCollection<DeliveryMode> _supportedDeliveryModes;

        public long LocationId { get; set; }

        public string ExternalLocationId { get; set; }

        public string LocationName { get; set; }

        public string LocationAddress { get; set; }
        
        public DeliveryInfo DeliveryInfo { get; set; }

        public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes
        {
            // An unset or null value is replaced by an empty list on first read, so readers never
            // get null. For example, setting null and then reading returns a new empty list.
            get => _supportedDeliveryModes ?? (_supportedDeliveryModes = new List<DeliveryMode>());
            set => _supportedDeliveryModes = value;
        }
    }
}

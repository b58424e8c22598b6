/*
 * Holds the details of a chosen location. The ids, open state and online ordering support are
 * fixed at construction, while the name, address and distance fields are set afterwards. Delivery
 * modes are copied into a new list at construction, so later changes to the caller's sequence do
 * not reach this object.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public class SelectedLocationInfo
    {
        private IList<DeliveryMode> _deliveryModes;

        public SelectedLocationInfo(
            long locationId,
            string externalId,
            bool supportsOnlineOrdering,
            IEnumerable<DeliveryMode> deliveryModes,
            bool isOpen)
        {
            LocationId = locationId;
            ExternalId = externalId;
            // A null sequence is stored as null; the getter replaces it with an empty list on
            // first read.
            DeliveryModes = deliveryModes != null ? deliveryModes.ToList() : null;
            SupportsOnlineOrdering = supportsOnlineOrdering;
            IsOpen = isOpen;
        }

        public long LocationId { get; private set; }

        public string ExternalId { get; private set; }

        public string LocationName { get; set; }

        public string LocationAddress { get; set; }

        public string LocationFullAddress { get; set; }

        public double? Distance { get; set; }

        public bool SupportsOnlineOrdering { get; }

        public bool IsOpen { get; }

        public IList<DeliveryMode> DeliveryModes
        {
            // Creates an empty list on first access, so the getter never returns null and callers
            // can add modes to it.
            get => _deliveryModes ?? (_deliveryModes = new List<DeliveryMode>());
            private set => _deliveryModes = value;
        }
    }
}

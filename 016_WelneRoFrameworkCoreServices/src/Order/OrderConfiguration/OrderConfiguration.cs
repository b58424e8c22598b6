/*
 * Mutable per-request order setup: location identity and text, delivery info, and the delivery
 * modes on offer. When unset, DeliveryInfo and SupportedDeliveryModes are created on first read,
 * with an Unspecified mode and an empty list, so neither getter returns null.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderConfiguration
{
   public class OrderConfiguration
   {
      private IReadOnlyCollection<DeliveryMode> _supportedDeliveryModes;
      private DeliveryInfo _deliveryInfo;

      public OrderConfiguration()
      {
      }

      /// <summary>
      /// Snapshots the given modes into a new list; a null sequence makes ToList throw
      /// ArgumentNullException. After that, the modes can be replaced only from inside the class.
      /// </summary>
      public OrderConfiguration(IEnumerable<DeliveryMode> supportedDeliveryModes)
      {
         SupportedDeliveryModes = supportedDeliveryModes.ToList();
      }

      public string RequestId { get; set; }

      public long LocationId { get; set; }

      public string ExternalLocationId { get; set; }

      public string LocationName { get; set; }

      public string LocationAddress { get; set; }

      public DeliveryInfo DeliveryInfo
      {
         get => _deliveryInfo ?? (_deliveryInfo = new DeliveryInfo(DeliveryMode.Unspecified));
         set => _deliveryInfo = value;
      }

      public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes
      {
         get => _supportedDeliveryModes ?? (_supportedDeliveryModes = new List<DeliveryMode>());
         private set => _supportedDeliveryModes = value;
      }
   }
}

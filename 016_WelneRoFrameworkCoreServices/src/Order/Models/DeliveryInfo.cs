/*
 * Combines a delivery mode with optional curbside, dispatch and table-side details.
 */
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class DeliveryInfo 
   {
      /// <summary>
      /// Only the mode is required; the three detail objects default to null, and nothing here
      /// checks that the supplied detail matches the mode.
      /// </summary>
      public DeliveryInfo(DeliveryMode deliveryMode, CurbsideInfo curbsideInfo = null, DispatchInfo dispatchInfo = null, TableSideInfo tableSideInfo = null)
      {
         DeliveryMode = deliveryMode;
         CurbsideInfo = curbsideInfo;
         DispatchInfo = dispatchInfo;
         TableSideInfo = tableSideInfo;
      }

      public DeliveryMode DeliveryMode { get; set; }

      public CurbsideInfo CurbsideInfo { get; set; }

      public DispatchInfo DispatchInfo { get; set; }

      public TableSideInfo TableSideInfo { get; set; }
   }
}

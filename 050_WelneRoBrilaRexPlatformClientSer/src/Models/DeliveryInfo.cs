using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Fulfilment details for an order. DeliveryMode is free text, and Validate only checks the
    /// nested curbside and dispatch objects.
    /// </summary>
    public class DeliveryInfo : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryInfo
    {
        /// <summary>
        /// The mode by which fulfillment will occur. Examples include `Pickup`,
        /// `Delivery`, `CurbsidePickup`, `Curbside`, `DriveThru`, etc.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "deliveryMode")]
        public string DeliveryMode { get; set; }

        /// <summary>Gets or sets curbside information when `deliveryMode` is `Curbside`.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "curbsideInfo")]
        public CurbsideInfo CurbsideInfo { get; set; }

        /// <summary>Delivery information for `Delivery` orders.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dispatchInfo")]
        public DispatchInfo DispatchInfo { get; set; }

        /// <summary>
        /// Table-side ordering information, for when the placer of the order is seating-aware
        /// at a restaurant.
        /// </summary>
        public WelneRo.Framework.Client.Services.Platform.Ordering.Models.ITableSideInfo TableSideInfo { get; set; }
        /// <summary>
        /// Gets or sets curbside information when `deliveryMode` is `Curbside`.
        /// </summary>
        WelneRo.Framework.Client.Services.Platform.Ordering.Models.ICurbsideInfo WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryInfo.CurbsideInfo
        {
            get { return this.CurbsideInfo; }
            // Interface setters route through mappers so CurbsideInfo and DispatchInfo always hold
            // the concrete types that have Validate methods.
            set { this.CurbsideInfo = WelneRo.Framework.Client.Services.Platform.Ordering.CurbsideInfoMapper.ToPlatform<CurbsideInfo>(value); }
        }
        /// <summary>Delivery information for `Delivery` orders.</summary>
        WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDispatchInfo WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryInfo.DispatchInfo
        {
            get { return this.DispatchInfo; }
            set { this.DispatchInfo = WelneRo.Framework.Client.Services.Platform.Ordering.DispatchInfoMapper.ToPlatform<DispatchInfo>(value); }
        }

        /// <summary>
        /// Initializes a new instance of the DeliveryInfo class.
        /// </summary>
        public DeliveryInfo() { }

        /// <summary>
        /// Initializes a new instance of the DeliveryInfo class.
        /// </summary>
        /// <param name="deliveryMode">
        /// The mode by which fulfillment will occur. Examples include
        /// `Pickup`, `Delivery`, `CurbsidePickup`, `Curbside`, `DriveThru`,
        /// etc.
        /// </param>
        /// <param name="curbsideInfo">
        /// Gets or sets curbside information when `deliveryMode` is
        /// `Curbside`.
        /// </param>
        /// <param name="dispatchInfo">
        /// Delivery information for `Delivery` orders.
        /// </param>
        public DeliveryInfo(string deliveryMode = default(string), CurbsideInfo curbsideInfo = default(CurbsideInfo), DispatchInfo dispatchInfo = default(DispatchInfo))
        {
            this.DeliveryMode = deliveryMode;
            this.CurbsideInfo = curbsideInfo;
            this.DispatchInfo = dispatchInfo;
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Nested objects are optional at this level: an absent CurbsideInfo or DispatchInfo
            // passes, and only the ones that are present get validated. DeliveryMode is never
            // checked against the nested data.
            if (CurbsideInfo != null)
            {
                CurbsideInfo.Validate();
            }
            if (DispatchInfo != null)
            {
                DispatchInfo.Validate();
            }
        }
    }
}

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The object for handoff information.
    /// </summary>
    public class HandoffInfo
    {
        /// <summary>
        /// Initializes a new instance of the HandoffInfo class.
        /// </summary>
        public HandoffInfo()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the HandoffInfo class.
        /// </summary>
        public HandoffInfo(DeliveryMode handoffMode, TableSideInfo tableSideInfo = default(TableSideInfo), CurbsideInfo curbsideInfo = default(CurbsideInfo), DispatchInfo dispatchInfo = default(DispatchInfo))
        {
            // HandoffMode is required by position. Only the info object that matches it is
            // expected; the others are usually null.
            HandoffMode = handoffMode;
            TableSideInfo = tableSideInfo;
            CurbsideInfo = curbsideInfo;
            DispatchInfo = dispatchInfo;
        }
    
        /// <summary>
        /// Serialized using the names that DeliveryModeEnumExtension lists.
        /// </summary>
        [JsonProperty(PropertyName = "handoffMode")]
        public DeliveryMode HandoffMode { get; set; }
    
        [JsonProperty(PropertyName = "tableSideInfo")]
        public TableSideInfo TableSideInfo { get; set; }
    
        [JsonProperty(PropertyName = "curbsideInfo")]
        public CurbsideInfo CurbsideInfo { get; set; }
    
        [JsonProperty(PropertyName = "dispatchInfo")]
        public DispatchInfo DispatchInfo { get; set; }
    }
}

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    
    /// <summary>
    /// The base upsells object which should be used for request body.
    /// </summary>
    public class AddUpsells
    {
        /// <summary>
        /// Initializes a new instance of the AddUpsells class.
        /// </summary>
        public AddUpsells()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the AddUpsells class.
        /// </summary>
        public AddUpsells(IList<AddUpsellItem> items)
        {
            // The list is stored by reference, not copied, so later changes the caller makes to it
            // show up in the serialized "items" array.
            Items = items;
        }
    
        /// <summary>
        /// Sent under the JSON name "items"; this class has no Validate method, so a null or empty
        /// list reaches the service unchecked.
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public IList<AddUpsellItem> Items { get; set; }
    
    }
}

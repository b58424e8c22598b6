using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// The size chosen for a product, with its identifiers and the cost it adds.
    /// </summary>
    public class SizeOption
    {
        /// <summary>
        /// Initializes a new instance of the SizeOption class.
        /// </summary>
        public SizeOption()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SizeOption class.
        /// </summary>
        public SizeOption(long id = default(long), string optionId = default(string), double cost = default(double))
        {
            Id = id;
            OptionId = optionId;
            Cost = cost;
        }

        /// <summary>
        /// Carries both a numeric Id and a text OptionId; both are sent as given.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "optionId")]
        public string OptionId { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }
    }
}

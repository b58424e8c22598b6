using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   Settings for the choice. </summary>
    public class ChoiceSettings
    {
        /// <summary>   Initializes a new instance of the <see cref="ChoiceSettings" /> class. </summary>
        public ChoiceSettings()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="ChoiceSettings" /> class. </summary>
        /// <param name="supportsChoiceQuantities">     True if
        ///  supports choice quantities. </param>
        /// <param name="choiceIncrement">              The choice increment. </param>
        /// <param name="minChoices">                   The minimum choices. </param>
        /// <param name="maxChoices">                   The maximum choices. </param>
        /// <param name="minSelects">                   The minimum selects. </param>
        /// <param name="maxSelects">                   The maximum selects. </param>
        /// <param name="minSelectsAggregated">         The minimum selects aggregated. </param>
        /// <param name="maxSelectsAggregated">         The maximum selects aggregated. </param>
        public ChoiceSettings(bool supportsChoiceQuantities = default(bool), long? choiceIncrement = default(long?), long? minChoices = default(long?), long? maxChoices = default(long?), long? minSelects = default(long?), long? maxSelects = default(long?), long? minSelectsAggregated = default(long?), long? maxSelectsAggregated = default(long?))
        {
            // This is a non-nullable bool, so absence in JSON becomes false.
            SupportsChoiceQuantities = supportsChoiceQuantities;
            // All the limits below are nullable. Null means the service sent no value, which
            // differs from 0.
            ChoiceIncrement = choiceIncrement;
            // Minimum and maximum are not checked against each other here; a MinChoices above
            // MaxChoices is kept as received.
            MinChoices = minChoices;
            MaxChoices = maxChoices;
            MinSelects = minSelects;
            MaxSelects = maxSelects;
            // The aggregated limits are stored separately from the per-item MinSelects and
            // MaxSelects, and nothing here relates them.
            MinSelectsAggregated = minSelectsAggregated;
            MaxSelectsAggregated = maxSelectsAggregated;
        }

        /// <summary>   Gets or sets a value indicating whether this object supports choice quantities. </summary>
        /// <value> True if supports choice quantities, false if not. </value>
        [JsonProperty(PropertyName = "supportsChoiceQuantities")]
        public bool SupportsChoiceQuantities { get; set; }

        /// <summary>   Gets or sets the choice increment. </summary>
        /// <value> The choice increment. </value>
        [JsonProperty(PropertyName = "choiceIncrement")]
        public long? ChoiceIncrement { get; set; }

        /// <summary>   Gets or sets the minimum choices. </summary>
        /// <value> The minimum choices. </value>
        [JsonProperty(PropertyName = "minChoices")]
        public long? MinChoices { get; set; }

        /// <summary>   Gets or sets the maximum choices. </summary>
        /// <value> The maximum choices. </value>
        [JsonProperty(PropertyName = "maxChoices")]
        public long? MaxChoices { get; set; }

        /// <summary>   Gets or sets the minimum selects. </summary>
        /// <value> The minimum selects. </value>
        [JsonProperty(PropertyName = "minSelects")]
        public long? MinSelects { get; set; }

        /// <summary>   Gets or sets the maximum selects. </summary>
        /// <value> The maximum selects. </value>
        [JsonProperty(PropertyName = "maxSelects")]
        public long? MaxSelects { get; set; }

        /// <summary>   Gets or sets the minimum selects aggregated. </summary>
        /// <value> The minimum selects aggregated. </value>
        [JsonProperty(PropertyName = "minSelectsAggregated")]
        public long? MinSelectsAggregated { get; set; }

        /// <summary>   Gets or sets the maximum selects aggregated. </summary>
        /// <value> The maximum selects aggregated. </value>
        [JsonProperty(PropertyName = "maxSelectsAggregated")]
        public long? MaxSelectsAggregated { get; set; }
    }
}

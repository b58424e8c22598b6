using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Choice limits for a modifier. When the JSON omits a field, the parameterless constructor
    /// leaves it at 0, so a missing limit is indistinguishable from an explicit 0.
    /// </summary>
    public class ModifiersConstraints : IModifiersConstraints
    {
        /// <summary>
        /// Gets or sets minChoices.
        /// </summary>
        [JsonProperty(PropertyName = "minChoices")]
        public int MinChoices { get; set; }
        /// <summary>
        /// Gets or sets maxChoices.
        /// </summary>
        [JsonProperty(PropertyName = "maxChoices")]
        public int MaxChoices { get; set; }

        /// <summary>
        /// Initializes a new instance of the ModifiersConstraints class.
        /// </summary>
        public ModifiersConstraints() { }

        /// <summary>
        /// Initializes a new instance of the ModifiersConstraints class.
        /// </summary>
        /// <param name="minChoices">.</param>
        /// <param name="maxChoices">.</param>
        public ModifiersConstraints(int minChoices = default(int), int maxChoices = default(int))
        {
            // Values are stored as given. Nothing here checks that MinChoices is at most
            // MaxChoices or that either is non-negative.
            MinChoices = minChoices;
            MaxChoices = maxChoices;
        }
    }
}

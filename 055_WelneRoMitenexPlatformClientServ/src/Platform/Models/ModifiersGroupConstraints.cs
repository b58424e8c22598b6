using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Selection limits for a modifier group. Note that the JSON names here are maxSelects and
    /// minSelects, not the minChoices and maxChoices used on single modifiers.
    /// </summary>
    public class ModifiersGroupConstraints : IModifiersGroupConstraints
    {
        /// <summary>
        /// Gets or sets maxSelects.
        /// </summary>
        [JsonProperty(PropertyName = "maxSelects")]
        public int MaxSelects { get; set; }
        /// <summary>
        /// Gets or sets minSelects.
        /// </summary>
        [JsonProperty(PropertyName = "minSelects")]
        public int MinSelects { get; set; }

        /// <summary>
        /// Initializes a new instance of the ModifiersGroupConstraints class.
        /// </summary>
        public ModifiersGroupConstraints() { }

        /// <summary>
        /// Initializes a new instance of the ModifiersGroupConstraints class.
        /// </summary>
        /// <param name="maxSelects">.</param>
        /// <param name="minSelects">.</param>
        public ModifiersGroupConstraints(int maxSelects = default(int), int minSelects = default(int))
        {
            // A missing JSON field leaves the value at 0. The min-to-max order is not checked.
            MaxSelects = maxSelects;
            MinSelects = minSelects;
        }
    }
}

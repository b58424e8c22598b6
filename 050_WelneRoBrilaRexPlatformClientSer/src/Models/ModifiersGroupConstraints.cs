/*
 * Holds how few and how many modifiers may be selected within a group. The bounds are bound to the
 * minSelects and maxSelects JSON keys and exposed as IModifiersGroupConstraints.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class ModifiersGroupConstraints : IModifiersGroupConstraints
    {
        [JsonProperty(PropertyName = "minSelects")]
        public int MinSelects { get; set; }

        [JsonProperty(PropertyName = "maxSelects")]
        public int MaxSelects { get; set; }

        public ModifiersGroupConstraints()
        {
        }

        /// <summary>
        /// Omitted bounds default to 0, and the two values are stored without being compared.
        /// </summary>
        public ModifiersGroupConstraints(int minSelects = default, int maxSelects = default)
        {
            MinSelects = minSelects;
            MaxSelects = maxSelects;
        }
    }
}
